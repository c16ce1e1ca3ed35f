/*
 * Turns deserialized input records from SolverMi.XML into solver objects and resolves integer ids
 * into the model entities held by VelkaData. The factory methods for materials, discontinuities
 * and springs test the runtime type of the input record in a fixed order and build the matching
 * solver class; any type they do not list ends in an Exception that names the type. The id lookups
 * mostly hand the id on to the collections this instance holds (nodes, lines, members, contacts
 * and others). The converters map input enums and mesh-technology types onto the solver's own
 * enums.
 */
#define Axis
#define Va
#define OO
#define RD
#define RSpring


using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Windows;


namespace SolverM
{
    public partial class VelkaData
    {
       

        #region create_material

        /* materials */
        private static Material FillMaterial(material_base RM, int index, VelkaData vd)
        {
            // Assigned in each branch of the chain below; the final else throws, so M is always
            // set when the method returns.
            Material M;
            // The tests run top to bottom and the first match wins, so a type derived from an
            // earlier tested type is built by that earlier branch. Most isotropic constructors get
            // vd.materialViscoParameters, the two generalized chain materials get the whole vd,
            // and the rest get only the record and index. If RM is null, no test matches and the
            // final else throws NullReferenceException when it calls RM.GetType().
            if (RM is material_developer)
                M = new Material_developer(RM as material_developer, index);
            else if (RM is material_isotropic_linear_elastic)
                M = new Material_isotropic_linear_elastic(RM as material_isotropic_linear_elastic, index, vd.materialViscoParameters);
            else if (RM is material_orthotropic_linear_elastic_solid_stiffness_matrix)
                M = new Material_orthotropic_linear_elastic_solid_stiffness_matrix(RM as material_orthotropic_linear_elastic_solid_stiffness_matrix, index);
            else if (RM is material_gas)
                M = new Material_gas(RM as material_gas, index);
            else if (RM is material_isotropic_plastic_member)
                M = new Material_isotropic_plastic(RM as material_isotropic_plastic_member, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_mises)
                M = new Material_isotropic_nonlinear_elastic_mises(RM as material_isotropic_nonlinear_elastic_mises, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_tresca)
                M = new Material_isotropic_nonlinear_elastic_tresca(RM as material_isotropic_nonlinear_elastic_tresca, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_drucker_prager)
                M = new Material_isotropic_nonlinear_elastic_drucker_prager(RM as material_isotropic_nonlinear_elastic_drucker_prager, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_mohr_coulomb)
                M = new Material_isotropic_nonlinear_elastic_mohr_coulomb(RM as material_isotropic_nonlinear_elastic_mohr_coulomb, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_mises)
                M = new Material_isotropic_plastic_mises(RM as material_isotropic_plastic_mises, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_tresca)
                M = new Material_isotropic_plastic_tresca(RM as material_isotropic_plastic_tresca, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_drucker_prager)
                M = new Material_isotropic_plastic_drucker_prager(RM as material_isotropic_plastic_drucker_prager, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_mohr_coulomb)
                M = new Material_isotropic_plastic_mohr_coulomb(RM as material_isotropic_plastic_mohr_coulomb, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_membrane_mises)
                M = new Material_isotropic_plastic_mises(RM as material_isotropic_plastic_membrane_mises, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_membrane_tresca)
                M = new Material_isotropic_plastic_tresca(RM as material_isotropic_plastic_membrane_tresca, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_membrane_drucker_prager)
                M = new Material_isotropic_plastic_drucker_prager(RM as material_isotropic_plastic_membrane_drucker_prager, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_membrane_mohr_coulomb)
                M = new Material_isotropic_plastic_mohr_coulomb(RM as material_isotropic_plastic_membrane_mohr_coulomb, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_masonry_surface)
                M = new Material_isotropic_nonlinear_elastic_masonry_surface(RM as material_isotropic_nonlinear_elastic_masonry_surface, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_without_wall_tension_surface)
                M = new Material_isotropic_nonlinear_elastic_without_wall_tension_surface(RM as material_isotropic_nonlinear_elastic_without_wall_tension_surface, index, vd.materialViscoParameters);
            else if (RM is material_orthotropic_plastic_tsai_wu_surface)
                M = new Material_orthotropic_plastic_tsai_wu_surface(RM as material_orthotropic_plastic_tsai_wu_surface, index);
            else if (RM is material_orthotropic_plastic_tsai_wu_solid)
                M = new Material_orthotropic_plastic_tsai_wu_solid(RM as material_orthotropic_plastic_tsai_wu_solid, index);
            else if (RM is material_orthotropic_plastic_weld_surface)
                M = new Material_orthotropic_plastic_weld_surface(RM as material_orthotropic_plastic_weld_surface, index);
            else if (RM is material_orthotropic_plastic_rankine_hill_surface)
                M = new Material_orthotropic_plastic_rankine_hill_surface(RM as material_orthotropic_plastic_rankine_hill_surface, index);
            else if (RM is material_isotropic_damage_mazars)
                M = new Material_isotropic_damage_mazars(RM as material_isotropic_damage_mazars, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_damage_faria)
                M = new Material_isotropic_damage_faria(RM as material_isotropic_damage_faria, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_anisotropic_damage_concrete)
                M = new Material_isotropic_anisotropic_damage_concrete(RM as material_isotropic_anisotropic_damage_concrete, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_reinforcement)
                M = new Material_isotropic_reinforcement(RM as material_isotropic_reinforcement, index, vd.materialViscoParameters);
            else if (RM is material_orthotropic_membrane_nonlinear_elastic_surface)
                M = new Material_orthotropic_membrane_nonlinear_elastic_surface(RM as material_orthotropic_membrane_nonlinear_elastic_surface, index);
            else if (RM is material_isotropic_visco_elastic_standard_linear_solid)
                M = new Material_isotropic_visco_elastic_standard_linear_solid(RM as material_isotropic_visco_elastic_standard_linear_solid, index, vd.materialViscoParameters);
            else if (RM is material_orthotropic_linear_elastic_surface_stiffness_matrix)
                M = new Material_orthotropic_linear_elastic_surface_stiffness_matrix(RM as material_orthotropic_linear_elastic_surface_stiffness_matrix, index);
            else if (RM is material_thermal)
                M = new Material_thermal(RM as material_thermal, index);
            else if (RM is material_isotropic_linear_elastic_stiffness_matrix)
                M = new Material_isotropic_linear_elastic_stiffness_matrix(RM as material_isotropic_linear_elastic_stiffness_matrix, index);
            else if (RM is material_isotropic_visco_elastic_generalized_maxwell_chain)
                M = new Material_isotropic_visco_elastic_generalized_maxwell_chain(RM as material_isotropic_visco_elastic_generalized_maxwell_chain, index, vd);
            else if (RM is material_isotropic_visco_elastic_generalized_kelvin_chain)
                M = new Material_isotropic_visco_elastic_generalized_kelvin_chain(RM as material_isotropic_visco_elastic_generalized_kelvin_chain, index, vd);
            else if (RM is material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan)
                M = new Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan(RM as material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_geotechnics_hoek_brown)
                M = new Material_isotropic_plastic_geotechnics_hoek_brown(RM as material_isotropic_plastic_geotechnics_hoek_brown, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_nonlinear_elastic_geotechnics_soil)
                M = new Material_isotropic_nonlinear_elastic_geotechnics_soil(RM as material_isotropic_nonlinear_elastic_geotechnics_soil, index, vd.materialViscoParameters);
            else if (RM is material_isotropic_plastic_geotechnics_modified_hardening_soil)
                M = new Material_isotropic_plastic_geotechnics_modified_hardening_soil(RM as material_isotropic_plastic_geotechnics_modified_hardening_soil, index, vd.materialViscoParameters);
            else if (RM is material_orthotropic_linear_elastic_layer)
                M = new Material_orthotropic_linear_elastic_stiffness_matrix_layer(RM as material_orthotropic_linear_elastic_layer, index);
            else if (RM is material_orthotropic_linear_elastic_stiffness_matrix_layer)
                M = new Material_orthotropic_linear_elastic_stiffness_matrix_layer(RM as material_orthotropic_linear_elastic_stiffness_matrix_layer, index);
            else if (RM is material_soilin)
                M = new Material_soilin(RM as material_soilin, index);
            else
                throw new Exception("Unknown material type \"" + RM.GetType().ToString() + "\"!");
            // The index given by the caller is passed unchanged to whichever constructor ran.
            return M;
        }


        #endregion

        #region create_disconinuity

        /// <summary>
        /// VD is taken by ref and handed on by ref to each constructor, so a constructor can
        /// replace the caller's VelkaData reference, not just change its contents. Only crack,
        /// opening and solid_as_xfem records are accepted.
        /// </summary>
        private static Discontinuity FillDiscontinuity(discontinuity_base disb, ref VelkaData VD, int index)
        {
            // Set by one of the three branches; any other record type throws before the return.
            Discontinuity diss;

            // Each branch casts disb directly, which is safe because the matching is test has just
            // passed.
            if (disb is crack)
                diss = new Discontinuity_crack((crack)disb, ref VD, index);
            else if (disb is opening)
                diss = new Discontinuity_opening((opening)disb, ref VD, index);
            else if (disb is solid_as_xfem)
            {
                diss = new Discontinuity_solid_as_XFEM((solid_as_xfem)disb, ref VD, index);
            }
            else
                throw new Exception("Unknown discontinuity \"" + disb.GetType().ToString() + "\"!");
            // The caller's index goes unchanged into the constructor, as in FillMaterial.
            return diss;
        }

        #endregion

        #region method_create_spring
        /// <summary>
        /// Builds one spring component for one direction. The support and doNotMerge flags only
        /// reach the Function objects built in the diagram branches; the linear, inefficacy,
        /// scaffold and friction branches ignore them. Both flags default to false, which is what
        /// CreateHingeComponent relies on.
        /// </summary>
        private static Spring_base CreateSpringComponent( spring_base RS, direction direction, VelkaData VD,
                                                                bool support = false, bool doNotMerge = false)
        {
            // Every branch assigns s or throws, so the return always has a value.
            Spring_base s;
            #region spring-support
            if (RS is spring_linear)
            {
                // The linear spring takes the base-typed record and picks out its own data.
                s = new Spring_linear(RS, direction);
            }
            else if (RS is stiffness_diagram res)
            {
                // The diagram comes from diagram_force_spring_constant through
                // GetDiagramXYFromBase. Under the XML ...Specified convention, dependent_on_force
                // is converted only when present; otherwise the spring gets a null direction. The
                // same applies to value, which becomes null when valueSpecified is false.
                s = new Spring_function(new Function(GetDiagramXYFromBase(VD, res.diagram_force_spring_constant),
                    support, true, Function.function_type.Default, doNotMerge),
                    direction,
                    res.dependent_on_forceSpecified ? ConvertDirection(res.dependent_on_force) : (direction?)null,
                    null, VD, res.valueSpecified ? res.value : (double?)null, res.rigid);
            }
            else if (RS is spring_diagram res2)
            {
                // Same construction as the stiffness diagram, except the diagram is
                // diagram_force_displacement and both the dependent direction and the fifth
                // argument are null.
                s = new Spring_function(new Function(GetDiagramXYFromBase(VD, res2.diagram_force_displacement),
                    support, true, Function.function_type.Default, doNotMerge),
                    direction,
                    null, null, VD, res2.valueSpecified ? res2.value : (double?)null, res2.rigid);
            }
            else if (RS is spring_diagram_coupled res3)
            {
                // Identical to the plain spring_diagram branch except the fifth argument is true,
                // which is the only thing that sets the coupled case apart in this call.
                s = new Spring_function(new Function(GetDiagramXYFromBase(VD, res3.diagram_force_displacement),
                  support, true, Function.function_type.Default, doNotMerge),
                  direction,
                  null, true, VD, res3.valueSpecified ? res3.value : (double?)null, res3.rigid);
            }
            else if (RS is line_hinge_force_moment_diagram)
            {
                // A plain cast here instead of a pattern variable; the result is the same because
                // the is test just passed.
                line_hinge_force_moment_diagram res4 = RS as line_hinge_force_moment_diagram;
                // Unlike the other diagram springs, the two moment diagrams go straight into
                // Function without GetDiagramXYFromBase and use function_type.DoNotModify.
                // dependent_on_force is converted with no Specified check.
                s = new Spring_2functions(
                    direction,
                    res4.valueSpecified ? res4.value : (double?)null,
                    res4.rigid,
                    ConvertDirection(res4.dependent_on_force),
                    new Function(res4.diagram_force_positive_moment, support, true, Function.function_type.DoNotModify, doNotMerge),
                    new Function(res4.diagram_force_negative_moment, support, true, Function.function_type.DoNotModify, doNotMerge),
                    VD);
            }
            else if (RS is spring_inefficacy_definition_friction_in_plane_xy res5)
            {
                // The two specific inefficacy types are tested before plain spring_inefficacy;
                // since the first match wins, moving them below it would send them to the generic
                // branch.
                s = new Spring_inefficacy_subsoil_friction(res5, direction, VD);
            }
            else if (RS is spring_inefficacy_yielding_from_contact_stress res6)
            {
                s = new Spring_inefficacy_subsoil_yielding(res6, direction, VD);
            }
            else if (RS is spring_inefficacy)
            {
                // Generic fallback for spring_inefficacy records that matched neither specific
                // type above.
                s = new Spring_inefficacy(RS, direction, VD);
            }
            else if (RS is spring_scaffold)
            {
                // RS goes by ref, so the constructor may reassign the method's own RS parameter;
                // the caller's reference is not affected because RS is not ref in this method.
                s = new Spring_scaffold_support(ref RS, direction);
            }
            else if (RS is spring_scaffold_support)
            {
                // spring_scaffold and spring_scaffold_support build the same
                // Spring_scaffold_support class.
                s = new Spring_scaffold_support(ref RS, direction);
            }
            else if (RS is spring_scaffold_hinge scaffoldHinge)
            {
                // The pattern variable goes by ref, so a reassignment inside the constructor
                // changes only this local, not RS.
                s = new Spring_scaffold_hinge(ref scaffoldHinge, direction, VD);
            }
            else if (RS is spring_scaffold_hinge_uy_uz scaffoldHingeUyUz)
            {
                // Both scaffold hinge record types share the Spring_scaffold_hinge class, each
                // through its own typed pattern variable.
                s = new Spring_scaffold_hinge(ref scaffoldHingeUyUz, direction, VD);
            }
            else if (RS is spring_friction_one_force)
            {
                // All four friction record types build Spring_friction from the base-typed RS; the
                // constructor tells them apart.
                s = new Spring_friction(ref RS, direction);
            }
            else if (RS is spring_friction_two_forces)
            {
                s = new Spring_friction(ref RS, direction);
            }
            else if (RS is spring_friction_resultant)
            {
                s = new Spring_friction(ref RS, direction);
            }
            else if (RS is spring_friction_plane)
            {
                s = new Spring_friction(ref RS, direction);
            }
            else
                throw new Exception("Unknown support type \"" + RS.GetType().ToString() + "\"!");
            // As in the other factories, a null RS matches no branch and throws
            // NullReferenceException on RS.GetType() in the else.
            return s;
            #endregion
        }
        #endregion

        #region method_create_hinge
        /// <summary>
        /// Hinges go through the spring factory with support and doNotMerge left at false, so
        /// diagram-based hinge functions are built as non-support functions that may merge.
        /// </summary>
        private static Spring_base CreateHingeComponent( spring_base RS, direction direction, VelkaData VD)
        {
            // Any record type the spring factory does not accept throws the same "Unknown support
            // type" exception here.
            return CreateSpringComponent(RS, direction, VD);
        }
        #endregion

        #region create_Ecc
        /// <summary>
        /// Converts an optional eccentricity to a three-element array in x, y, z order. For example
        /// x = 0.1, y = 0, z = -0.2 gives { 0.1, 0, -0.2 }.
        /// </summary>
        private static double[] CreateEcc(eccentricity_3d ecc)
        {
            // A missing eccentricity stays null instead of becoming a zero vector, so callers must
            // check for null.
            if (ecc == null)
                return null;
            return new double[3] { ecc.x, ecc.y, ecc.z };
        }
        #endregion

        #region get_node
        /// <summary>
        /// Failure for an unknown id is decided by the nodes collection, not here.
        /// </summary>
        private Node GetNodeById(int i)
        {
            return nodes.GetNodeById(i);
        }


        /// <summary>
        /// Resolves ids in input order. Duplicate ids give repeated entries, an empty list gives an
        /// empty result, and a null list throws at the foreach.
        /// </summary>
        private List<Node> GetNodeByIds(List<int> i)
        {
            // This local shadows the nodes field; GetNodeById still reads the field because the
            // lookup happens inside that method.
            List<Node> nodes = new List<Node>();

            foreach (int n in i)
            {
                nodes.Add(GetNodeById(n));
            }
            return nodes;
        }
        #endregion


        #region get_line
        /// <summary>
        /// Delegates to the lines collection, which decides what an unknown id does.
        /// </summary>
        private Line GetLineById(int i)
        {
            return lines.GetLineById(i);
        }
        #endregion


        #region get_settings
        /// <summary>
        /// The five settings getters share one pattern: the table maps an analysis id to a position
        /// in set, and the element there is cast to the expected type. If that element has a
        /// different type, the cast throws InvalidCastException.
        /// </summary>
        private StaticAnalysisSettings GetStaticAnalysisSettingsById(int i)
        {
            return (StaticAnalysisSettings)analyses_settings.set[analyses_settings.table.IdToIxStaticAnalysisSettings(i)];
        }

        /// <summary>
        /// Uses the modal id-to-index map of the shared settings table.
        /// </summary>
        private ModalAnalysis GetModalAnalysisSettingsById(int i)
        {
            return (ModalAnalysis)analyses_settings.set[analyses_settings.table.IdToIxModalAnalysisSettings(i)];
        }

        /// <summary>
        /// Unlike its siblings, this returns the base AnalysisSettings type, so callers must cast
        /// it themselves if they need a specific subtype.
        /// </summary>
        private AnalysisSettings GetStabilityAnalysisSettingsById(int i)
        {
            return (AnalysisSettings)analyses_settings.set[analyses_settings.table.IdToIxStabilityAnalysisSettings(i)];
        }

        /// <summary>
        /// Pushover ids resolve to NonlinearStabilityAnalysis entries in the shared set.
        /// </summary>
        private NonlinearStabilityAnalysis GetPushoverAnalysisSettingsById(int i)
        {
            return (NonlinearStabilityAnalysis)analyses_settings.set[analyses_settings.table.IdToIxPushoverAnalysisSettings(i)];
        }

        /// <summary>
        /// Time-analysis ids use their own map in the same table and set.
        /// </summary>
        private TimeAnalysis GetTimeAnalysisSettingsById(int i)
        {
            return (TimeAnalysis)analyses_settings.set[analyses_settings.table.IdToIxTimeAnalysisSettings(i)];
        }
        #endregion


        #region get_member
        /// <summary>
        /// Member, surface, solid, finite-element-data and discontinuity lookups all delegate to
        /// their own collection on this instance.
        /// </summary>
        private Member GetMemberById(int i)
        {
            return members.GetMemberById(i);
        }
        #endregion

        #region get_surface
        /// <summary>
        /// Behaviour for a missing id comes from the surfaces collection.
        /// </summary>
        private Surface GetSurfaceById(int i)
        {
            return surfaces.GetSurfaceById(i);
        }

        #endregion

        #region get_solid
        /// <summary>
        /// Behaviour for a missing id comes from the solids collection.
        /// </summary>
        private Solid GetSolidById(int i)
        {
            return solids.GetSolidById(i);
        }
        #endregion


        #region get_finite element data
        /// <summary>
        /// Looks up in finiteElementsData, which is separate from the geometric collections.
        /// </summary>
        private FiniteElementData GetFiniteElementDataById(int i)
        {
            return finiteElementsData.GetFiniteElementDataById(i);
        }
        #endregion

        #region get_discontinuity

        /// <summary>
        /// Returns entries already in discontinuities, not ones FillDiscontinuity is about to
        /// create.
        /// </summary>
        private Discontinuity GetDiscontinuityById(int i)
        {
            return discontinuities.GetDiscontinuityById(i);
        }
        #endregion

        #region method_get_gas_parameters

        /// <summary>
        /// Works on a list the caller passes in, not on a field. FindIndex scans linearly and
        /// returns the first match, so with duplicate ids the earliest entry wins.
        /// </summary>
        private Gas_parameters GetGasParametersById(int id, System.Collections.Generic.List<Gas_parameters> gas_parameters)
        {
            int index = gas_parameters.FindIndex(x => x.id == id);
            // FindIndex returns -1 when nothing matches, which becomes an exception that names the
            // id.
            if (index < 0)
                throw new Exception("Unable to find GasParameters ID: \"" + id.ToString() + "\".");

            return gas_parameters[index];
        }
        #endregion

        #region method_get_member_hinge
        /// <summary>
        /// Member hinges come from contacts, the same collection that holds the release types
        /// below.
        /// </summary>
        private MemberHinge GetMemberHingeById(int i)
        {
            return contacts.GetMemberHingeById(i);
        }
        #endregion

        #region method_get_member_nonlinearity
        /// <summary>
        /// Nonlinearities live in their own collection, separate from contacts.
        /// </summary>
        private MemberNonlinearity GetMemberNonlinearityById(int i)
        {
            return member_nonlinearities.GetMemberNonlinearityById(i);
        }
        #endregion

        #region method_get_node_release
        /// <summary>
        /// Node, line and surface release types all resolve through contacts.
        /// </summary>
        private NodeReleaseType GetNodeReleaseTypeById(int i)
        {
            return contacts.GetNodeReleaseTypeById(i);
        }
        #endregion

        #region method_get_line_release
        /// <summary>
        /// Line release types share the contacts store with member hinges.
        /// </summary>
        private LineReleaseType GetLineReleaseTypeById(int i)
        {
            return contacts.GetLineReleaseTypeById(i);
        }
        #endregion

        #region method_get_surface_release

        /// <summary>
        /// Surface release types also come from contacts.
        /// </summary>
        private SurfaceReleaseType GetSurfaceReleaseTypeById(int i)
        {
            return contacts.GetSurfaceReleaseTypeById(i);
        }
        #endregion

        #region method_get_modal_analysis_reduction

        /// <summary>
        /// reduction is a dictionary keyed by id, so lookup does not depend on order. A missing id
        /// throws with the id in the message instead of returning null.
        /// </summary>
        private ReductionForModalAnalysis GetReductionForModalAnalysisById(int i)
        {
            if (!reduction_modal_analysis.reduction.TryGetValue(i, out ReductionForModalAnalysis reduction))
                throw new Exception("Not find ReductionForModalAnalysis Id: \"" + i.ToString() + "\".");
            return reduction;
        }
        #endregion

        #region convert
        /// <summary>
        /// Maps the input model type to the solver enum one-to-one by name, except SHELL_TORSION,
        /// which becomes model_type.WARPING. Any other value throws.
        /// </summary>
        private static model_type ConvertModel(solver_model_type RM)
        {
            model_type M;
            switch (RM)
            {
                case solver_model_type.MEMBRANE:
                    M = model_type.MEMBRANE;
                    break;
                case solver_model_type.PLATE:
                    M = model_type.PLATE;
                    break;
                case solver_model_type.SHELL:
                    M = model_type.SHELL;
                    break;
                case solver_model_type.SHELL_TORSION:
                    // The only case where the source and target names differ.
                    M = model_type.WARPING;
                    break;
                case solver_model_type.WALL_XY:
                    M = model_type.WALL_XY;
                    break;
                case solver_model_type.WALL_XZ:
                    M = model_type.WALL_XZ;
                    break;
                case solver_model_type.WALL_XZ_PLANE_STRAIN:
                    M = model_type.WALL_XZ_PLANE_STRAIN;
                    break;
                default:
                    throw new Exception("Unknown model: \"" + RM.ToString() + "\".");
            }
            return M;
        }

        /// <summary>
        /// IMT is taken by ref but only read; the result depends only on its runtime type. A null
        /// IMT reaches the else and throws NullReferenceException on GetType().
        /// </summary>
        private static parameter_distribution_independent_mesh ConvertParameterDistribution(ref independent_mesh_technology_base IMT)
        {
            parameter_distribution_independent_mesh PDIM;
            // The sphregion, linear and quadratic types each map to their own distribution.
            if (IMT is independent_mesh_sphregion)
                PDIM = parameter_distribution_independent_mesh.SPHREGION;
            else if (IMT is independent_mesh_linear)
                PDIM = parameter_distribution_independent_mesh.LSPLINE;
            else if (IMT is independent_mesh_quadratic)
                PDIM = parameter_distribution_independent_mesh.QSPLINE;
            else if (IMT is independent_mesh_cubic || IMT is independent_mesh_automatic)
                PDIM = parameter_distribution_independent_mesh.CSPLINE;
            else
                throw new Exception("Unknown parameter distribution type in case of independent mesh: \"" + IMT.GetType().ToString() + "\".");
            return PDIM;
        }

        /// <summary>
        /// Only PLUS_Z and MINUS_Z are supported; any other value throws.
        /// </summary>
        private static Surface.e_alignment ConvertAlignment(surface_alignment_type surface_alignment_type)
        {
            Surface.e_alignment OUT_alignment;
            switch (surface_alignment_type)
            {
                case surface_alignment_type.PLUS_Z:
                    OUT_alignment = Surface.e_alignment.plus_z;
                    break;
                case surface_alignment_type.MINUS_Z:
                    OUT_alignment = Surface.e_alignment.minus_z;
                    break;
                default:
                    throw new Exception("Unsupported surface_alignment_type! Type: " + surface_alignment_type.GetType().ToString());
            }
            return OUT_alignment;
        }

        /// <summary>
        /// Converts a direction array element by element with the single-value overload and keeps
        /// input order. The list is pre-sized to RD.Length, and a null array throws when Length is
        /// read.
        /// </summary>
        private static List<direction> ConvertDirection(SolverMi.XML.direction[] RD)
        {
            List<direction> Directions = new List<direction>(RD.Length);
            foreach (var a in RD)
                Directions.Add(ConvertDirection(a));
            return Directions;
        }
        #endregion
    }
}
