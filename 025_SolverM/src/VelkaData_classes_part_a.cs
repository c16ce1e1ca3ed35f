/*
 * Builds solver-side line and solid objects from the deserialized SolverMi.XML input types. Each
 * line subclass first runs the base Line constructor and then copies its own attributes. One
 * constructor overload works against the VelkaData model and the other against a Section_geometry.
 * NURBS control points are registered as nodes in VD.nodes and resolved back to Node objects, and
 * cut lines look up their nodes and lines by id in VD. Solids builds gas parameters first, then
 * reads the solid settings, then creates each solid, keeping a list plus id-to-index and
 * contact-id dictionaries that GetSolidById, SolidsWithoutContacts and DeleteSolids depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Nurbs_line : Line
        {
            /// <summary>
            /// Knot vector converted from RFL.knot by ConvertDoubleArray; it is an empty array
            /// until a constructor replaces it.
            /// </summary>
            public double[] knot { get; private set; } = new double[0];
            /// <summary>
            /// Weights in a fixed order: the first definition-node weight, then one weight per
            /// control point, then the remaining definition-node weights. With definition weights
            /// [w0, w1] and control points c0, c1, c2 the list is w0, c0, c1, c2, w1.
            /// </summary>
            public List<double> node_weight { get; private set; } = new List<double>();
            /// <summary>
            /// Control-point nodes in input order; node_nurbs[k] pairs with node_weight[k + 1],
            /// because slot 0 holds the first definition weight.
            /// </summary>
            public List<Node> node_nurbs { get; private set; } = new List<Node>();
            /// <summary>
            /// Requires definition_node_weights to have at least one element. A null
            /// control_point_nurbs leaves node_nurbs empty, so node_weight then holds only the
            /// definition weights.
            /// </summary>
            public Nurbs_line(ref SolverMi.XML.nurbs_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                // The checked cast throws OverflowException when the degree is outside the int
                // range.
                degree = checked((int)RFL.degree);
                knot = ConvertDoubleArray(RFL.knot);
                node_weight.Add(RFL.definition_node_weights[0]);
                if (RFL.control_point_nurbs != null)
                {
                    for (int a = 0; a < checked(RFL.control_point_nurbs.Count()); a = unchecked(a + 1))
                    {
                        // AddNodeAndDiscardedFromMesh stores the control point in VD.nodes and
                        // returns its id, which GetNodeById turns back into a Node. The weight is
                        // appended in the same iteration, so node_nurbs and node_weight stay
                        // aligned.
                        node_nurbs.Add(VD.GetNodeById(VD.nodes.AddNodeAndDiscardedFromMesh(ref VD, RFL.control_point_nurbs[a])));
                        node_weight.Add(RFL.control_point_nurbs[a].weight);
                    }
                }
                // Starts at 1 because weight 0 was already appended before the control-point
                // weights.
                for (int b = 1; b < checked(RFL.definition_node_weights.Count()); b = unchecked(b + 1))
                {
                    node_weight.Add(RFL.definition_node_weights[b]);
                }
            }

            /// <summary>
            /// Gives the same weights and nodes as the other overload, but the base Line is built
            /// against the section geometry while control points still go into VD.nodes. This
            /// overload reads control_point_nurbs without a null test, so the array must be
            /// present.
            /// </summary>
            public Nurbs_line(ref SolverMi.XML.nurbs_line RFL, ref Section_geometry VdSg, ref VelkaData VD, int index) : base(RFL, ref VdSg, index)
            {
                degree = checked((int)RFL.degree);
                knot = ConvertDoubleArray(RFL.knot);
                node_weight.Add(RFL.definition_node_weights[0]);
                int a = 0;
                // num is the last valid index. With zero control points it is -1 and the loop body
                // never runs.
                int num = checked(RFL.control_point_nurbs.Count() - 1);
                while (a <= num)
                {
                    node_nurbs.Add(VD.GetNodeById(VD.nodes.AddNodeAndDiscardedFromMesh(ref VD, RFL.control_point_nurbs[a])));
                    node_weight.Add(RFL.control_point_nurbs[a].weight);
                    checked
                    {
                        a++;
                    }
                }
                // Appends the definition weights that follow the control-point weights, skipping
                // index 0, which is already in the list.
                for (int b = 1; b < checked(RFL.definition_node_weights.Count()); b = unchecked(b + 1))
                {
                    node_weight.Add(RFL.definition_node_weights[b]);
                }
            }
        }


        /// <summary>
        /// Carries no data beyond what the base Line constructor sets from the spline input.
        /// </summary>
        [Serializable]
        public class Spline_line : Line
        {
            public Spline_line(ref SolverMi.XML.spline_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
            }

            public Spline_line(ref SolverMi.XML.spline_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
            }
        }

        /// <summary>
        /// Like Spline_line, it holds only the base Line data taken from its own XML input type.
        /// </summary>
        [Serializable]
        public class Local_cubic_spline_line : Line
        {
            public Local_cubic_spline_line(ref SolverMi.XML.local_cubic_spline_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
            }

            public Local_cubic_spline_line(ref SolverMi.XML.local_cubic_spline_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
            }
        }

        /// <summary>
        /// Holds only the base Line data built from the Bezier spline input.
        /// </summary>
        [Serializable]
        public class Bezier_spline_line : Line
        {
            public Bezier_spline_line(ref SolverMi.XML.bezier_spline_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
            }

            public Bezier_spline_line(ref SolverMi.XML.bezier_spline_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
            }
        }

        [Serializable]
        public class B_spline_line : Line
        {
            /// <summary>
            /// The only extra data on top of the base Line; both constructors set it through a
            /// checked cast that throws OverflowException for out-of-range input.
            /// </summary>
            public int degree { get; private set; }

            public B_spline_line(ref SolverMi.XML.B_spline_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                degree = checked((int)RFL.degree);
            }

            public B_spline_line(ref SolverMi.XML.B_spline_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
                degree = checked((int)RFL.degree);
            }
        }

        [Serializable]
        public class On_surface_line : Line
        {
            /// <summary>
            /// Id of the host surface, taken from RFL.on_surface.
            /// </summary>
            public int surface { get; private set; }
            /// <summary>
            /// Parametric coordinates on that surface where the line starts and ends; each is empty
            /// until the constructor converts the input arrays.
            /// </summary>
            public double[] parametric_coordinate_start { get; private set; } = new double[0];
            public double[] parametric_coordinate_end { get; private set; } = new double[0];

            public On_surface_line(ref SolverMi.XML.on_surface_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                surface = checked((int)RFL.on_surface);
                parametric_coordinate_start = ConvertDoubleArray(RFL.parametric_coordinate_start);
                parametric_coordinate_end = ConvertDoubleArray(RFL.parametric_coordinate_end);
            }

            public On_surface_line(ref SolverMi.XML.on_surface_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
                surface = checked((int)RFL.on_surface);
                parametric_coordinate_start = ConvertDoubleArray(RFL.parametric_coordinate_start);
                parametric_coordinate_end = ConvertDoubleArray(RFL.parametric_coordinate_end);
            }
        }

        [Serializable]
        public class Traject_line : Line
        {
            public int definition_trajectory { get; private set; }
            /// <summary>
            /// NaN default; both constructors overwrite it from RFL.angle_rotation.
            /// </summary>
            public double angle_rotation { get; private set; } = double.NaN;

            public Traject_line(ref SolverMi.XML.traject_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                angle_rotation = RFL.angle_rotation;
                // Only the first entry of definition_trajectory is read, so the array must hold at
                // least one element.
                definition_trajectory = checked((int)RFL.definition_trajectory[0]);
            }

            public Traject_line(ref SolverMi.XML.traject_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
                angle_rotation = RFL.angle_rotation;
                definition_trajectory = checked((int)RFL.definition_trajectory[0]);
            }
        }

        [Serializable]
        public class Inter_section_line : Line
        {
            /// <summary>
            /// NaN until a constructor copies RFL.accuracy_penetration.
            /// </summary>
            public double accuracy_penetration { get; private set; } = double.NaN;
            public int[] surfaces { get; private set; } = new int[0];

            public Inter_section_line(ref SolverMi.XML.inter_section_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                accuracy_penetration = RFL.accuracy_penetration;
                // Surface ids converted from the unsigned input array into ints.
                surfaces = ConvertUintArray(RFL.surfaces);
            }

            public Inter_section_line(ref SolverMi.XML.inter_section_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
                accuracy_penetration = RFL.accuracy_penetration;
                surfaces = ConvertUintArray(RFL.surfaces);
            }
        }

        [Serializable]
        public class CutLine : Line
        {
            /// <summary>
            /// The constructor maps only geodesic and section from the input; profil is never
            /// assigned there.
            /// </summary>
            public enum cut_line_types
            {
                geodesic = 0,
                section = 1,
            profil = 2,
        }

            /// <summary>
            /// no is an alias of none, so both names compare equal and have the value 0.
            /// </summary>
            public enum multi_cuts
            {
                none = 0,
                parallel = 1,
                rotated = 2,
                according_guideline = 3,
            no = none,
        }

            /// <summary>
            /// boundary_line comes only from boundary_line settings; the other three follow the
            /// alignment type of welding_line settings.
            /// </summary>
            public enum welding_line_types
            {
                half_of_weld_allowance_to_neigbourding_pattern = 0,
                weld_allowance_to_left_pattern = 1,
                weld_allowance_to_right_pattern = 2,
                boundary_line = 3
            }

            public cut_line_types type { get; private set; }
            public welding_line_types welding_line { get; private set; }
            /// <summary>
            /// Stays none (0) when the input has no recognised multicut type.
            /// </summary>
            public multi_cuts multi_cut { get; private set; }
            /// <summary>
            /// NaN, with multi_cut_tolerance left null, when no multicut type applies.
            /// </summary>
            public double multi_cut_width { get; private set; } = double.NaN;
            public double? multi_cut_tolerance { get; private set; } = null;
            /// <summary>
            /// NaN unless the welding or boundary settings flag the allowance as specified.
            /// </summary>
            public double cutting_pattern_allowance_at_cutting_line { get; private set; } = double.NaN;
            /// <summary>
            /// Id of the guiding line, set only for according_guideline cuts; otherwise it stays 0.
            /// </summary>
            public int multi_cut_def_line { get; private set; }
            /// <summary>
            /// Set only for rotated cuts; false for every other case.
            /// </summary>
            public bool preserve_same_angle_between_cutting_lines { get; private set; } = false;
            /// <summary>
            /// Each entry is one point of the input definition plane, converted by ConvertPoint.
            /// </summary>
            public List<double[]> definiton_plane = new List<double[]>();
            /// <summary>
            /// node and line are left empty by this constructor; Cut_via_section fills node and
            /// Cut_via_two_lines fills line.
            /// </summary>
            public List<Node> node { get; private set; } = new List<Node>();
            public List<Line> line { get; private set; } = new List<Line>();
            public List<int> surface { get; private set; } = new List<int>();

            /// <summary>
            /// definition_plane must be non-null, while a null surfaces array just leaves surface
            /// empty. Settings, cut type and multicut are read in that order, and the multicut step
            /// can return early.
            /// </summary>
            public CutLine(SolverMi.XML.cut_line cl, ref VelkaData vd, int index) : base(cl, ref vd, index)
            {
                int a = 0;
                if (cl.surfaces != null)
                {
                    for (a = 0; a < checked(cl.surfaces.Length); a = unchecked(a + 1))
                    {
                        surface.Add(ConvertUint(cl.surfaces[a]));
                    }
                }
                for (a = 0; a < checked(cl.definition_plane.Length); a = unchecked(a + 1))
                {
                    definiton_plane.Add(ConvertPoint(cl.definition_plane[a]));
                }
                // With neither welding nor boundary settings, welding_line keeps its default
                // half_of_weld_allowance_to_neigbourding_pattern and the allowance stays NaN.
                if (cl.cutting_line_settings is SolverMi.XML.welding_line weldingSettings)
                {
                    if (weldingSettings.cutting_pattern_allowance_at_cutting_lineSpecified)
                    {
                        cutting_pattern_allowance_at_cutting_line = weldingSettings.cutting_pattern_allowance_at_cutting_line;
                    }
                    SolverMi.XML.welding_line_types alignmentType = weldingSettings.alignment_type;
                    // An alignment type outside the three listed cases leaves welding_line at its
                    // default value 0.
                    switch (alignmentType)
                    {
                        case SolverMi.XML.welding_line_types.HALF_OF_WELD_ALLOWANCE_TO_NEIGBOURDING_PATTERN:
                            welding_line = welding_line_types.half_of_weld_allowance_to_neigbourding_pattern;
                            break;
                        case SolverMi.XML.welding_line_types.WELD_ALLOWANCE_TO_LEFT_PATTERN:
                            welding_line = welding_line_types.weld_allowance_to_left_pattern;
                            break;
                        case SolverMi.XML.welding_line_types.WELD_ALLOWANCE_TO_RIGHT_PATTERN:
                            welding_line = welding_line_types.weld_allowance_to_right_pattern;
                            break;
                    }
                }
                else if (cl.cutting_line_settings is SolverMi.XML.boundary_line boundarySettings)
                {
                    welding_line = welding_line_types.boundary_line;
                    if (boundarySettings.cutting_patterns_allowance_at_cutting_lineSpecified)
                    {
                        cutting_pattern_allowance_at_cutting_line = boundarySettings.cutting_patterns_allowance_at_cutting_line;
                    }
                }
                // Only GEODESIC and SECTION are accepted. Any other cut type throws, so a cut line
                // of another type is never constructed.
                SolverMi.XML.cut_line_types cutType = cl.cut_type;
                switch (cutType)
                {
                    case SolverMi.XML.cut_line_types.GEODESIC:
                        type = cut_line_types.geodesic;
                        break;
                    case SolverMi.XML.cut_line_types.SECTION:
                        type = cut_line_types.section;
                        break;
                    default:
                        throw new Exception("Unknow cut_line_types : \"" + cl.cut_type.GetType().ToString() + "\".");
                }
                // Tests parallel, rotated and according_guideline in turn; the first match sets
                // multi_cut, width and tolerance. If none matches, the constructor returns with
                // multi_cut none, width NaN and tolerance null.
                if (!(cl.multicut_type is SolverMi.XML.parallel parallelCut))
                {
                    if (!(cl.multicut_type is SolverMi.XML.rotated rotatedCut))
                    {
                        if (!(cl.multicut_type is SolverMi.XML.according_guideline guidelineCut))
                        {
                            return;
                        }
                        multi_cut = multi_cuts.according_guideline;
                        multi_cut_width = guidelineCut.width;
                        multi_cut_tolerance = guidelineCut.tolerance;
                        // Guideline cuts also record the id of the line that guides them.
                        multi_cut_def_line = ConvertUint(guidelineCut.line);
                    }
                    else
                    {
                        multi_cut = multi_cuts.rotated;
                        multi_cut_width = rotatedCut.width;
                        multi_cut_tolerance = rotatedCut.tolerance;
                        // Rotated cuts additionally record whether equal angles between cutting
                        // lines are to be kept.
                        preserve_same_angle_between_cutting_lines = rotatedCut.preserve_same_angle_between_cutting_lines;
                    }
                }
                else
                {
                    multi_cut = multi_cuts.parallel;
                    multi_cut_width = parallelCut.width;
                    multi_cut_tolerance = parallelCut.tolerance;
                }
            }
        }

        [Serializable]
        public class Cut_via_section : CutLine
        {
            public Cut_via_section(ref SolverMi.XML.cut_via_section RS, ref VelkaData VD, int index) : base(RS, ref VD, index)
            {
                // The definition_nodes member is read by name. If it is missing or is not a
                // uint[], node stays empty; otherwise each id is cast with overflow checking and
                // resolved through VD.GetNodeById in input order.
                if (SolverMc.Functions.GetObjectValueDyName(RS, "definition_nodes") is uint[] definitionNodes)
                {
                    for (int i = 0; i < checked(definitionNodes.Length); i = unchecked(i + 1))
                    {
                        node.Add(VD.GetNodeById(checked((int)definitionNodes[i])));
                    }
                }
            }
        }

        [Serializable]
        public class Cut_via_two_lines : CutLine
        {
            public Cut_via_two_lines(ref SolverMi.XML.cut_via_two_lines RS, ref VelkaData VD, int index) : base(RS, ref VD, index)
            {
                // The lines member is read by name. Anything other than a uint[] returns with line
                // empty; otherwise each id is resolved through VD.GetLineById in input order.
                if (!(SolverMc.Functions.GetObjectValueDyName(RS, "lines") is uint[] lineIds))
                {
                    return;
                }
                int num = 0;
                int num2 = checked(lineIds.Length - 1);
                while (num <= num2)
                {
                    line.Add(VD.GetLineById(checked((int)lineIds[num])));
                    checked
                    {
                        num++;
                    }
                }
            }
        }


        [Serializable]
        public class Solids
        {
            private bool linear;
            /// <summary>
            /// True only when solid_settings flags without_rotation_dofs as specified and set;
            /// false by default.
            /// </summary>
            public bool Linear
            {
                get { return linear; }
                private set { linear = value; }
            }
            /// <summary>
            /// Stabilization values for linear and nonlinear material; each stays NaN unless
            /// solid_settings flags it as specified.
            /// </summary>
            public double solid_PS_linear { get; private set; } = double.NaN;
            public double solid_PS_nonlinear { get; private set; } = double.NaN;
            public List<Solid> solid { get; private set; } = new List<Solid>(0);
            public List<Gas_parameters> gas_parameters { get; private set; } = new List<Gas_parameters>(0);
            /// <summary>
            /// Maps a solid id to ix, the position GetSolidById uses to index solid; DeleteSolids
            /// rebuilds it from the current list positions.
            /// </summary>
            public Dictionary<int, int> solidIds { get; private set; } = new Dictionary<int, int>(0);
            /// <summary>
            /// Keys are the ids of contact solids. CreateSolid stores the ix as the value, while
            /// AddContactSolid stores the id; SolidsWithoutContacts and DeleteSolids read only the
            /// keys.
            /// </summary>
            public Dictionary<int, int> contactSolidIds { get; private set; } = new Dictionary<int, int>(0);

            /// <summary>
            /// Gas parameters are built before any solid because CreateSolid looks up a gas solid's
            /// parameters in the gas_parameters list.
            /// </summary>
            public Solids(ref SolverMi.XML.solver_input SI, ref VelkaData VD)
            {
                // Each Gas_parameters receives its position in solid_gas_parameters as its ix.
                if (SI.structure?.solid_gas_parameters != null && SI.structure.solid_gas_parameters.Count() > 0)
                {
                    int count = SI.structure.solid_gas_parameters.Count(), i = 0;
                    while (i < count)
                    {
                        gas_parameters.Add(new Gas_parameters(ref SI.structure.solid_gas_parameters[i], ref VD, i));

                        checked
                        {
                            i++;
                        }
                    }
                }
                // A missing structure or solids element leaves everything at its defaults, with no
                // solids.
                if (SI.structure?.solids != null)
                {
                    if (SI.structure.solids.solid_settings != null)
                    {
                        if (SI.structure.solids.solid_settings.without_rotation_dofsSpecified)
                        {
                            Linear = SI.structure.solids.solid_settings.without_rotation_dofs;
                        }
                        if (SI.structure.solids.solid_settings.stabilization_element_material_linearSpecified)
                        {
                            solid_PS_linear = SI.structure.solids.solid_settings.stabilization_element_material_linear;
                        }
                        if (SI.structure.solids.solid_settings.stabilization_element_material_nonlinearSpecified)
                        {
                            solid_PS_nonlinear = SI.structure.solids.solid_settings.stabilization_element_material_nonlinear;
                        }
                    }
                    if (SI.structure.solids.solid != null && SI.structure.solids.solid.Count() > 0)
                    {
                        AddSolids(SI.structure.solids.solid, ref VD);
                    }
                }
            }

            /// <summary>
            /// With no contact ids it returns the stored list itself, so a caller's changes affect
            /// solid; otherwise FindAll builds a new list. Example: ids 1, 2, 3 with contact id 2
            /// give solids 1 and 3.
            /// </summary>
            public List<Solid> SolidsWithoutContacts()
            {
                if (contactSolidIds.Count == 0)
                {
                    return solid;
                }
                return solid.FindAll(x => { return !contactSolidIds.ContainsKey(x.id); });
            }

            /// <summary>
            /// A null or empty array does nothing. Each solid is created with index i, its position
            /// in si, and is then registered through AddSolid.
            /// </summary>
            public void AddSolids(SolverMi.XML.solid_base[] si, ref VelkaData VD)
            {
                if (si != null && si.Count() > 0)
                {
                    int count = si.Count(), i = 0;
                    while (i < count)
                    {
                        AddSolid(CreateSolid(ref si[i], ref VD, gas_parameters, i));

                        checked
                        {
                            i++;
                        }
                    }
                }
            }

            /// <summary>
            /// Chooses the concrete type from the XML class: standard and contact inputs both
            /// become Solid_standard, and gas inputs become Solid_gas. A null input or any other
            /// type throws.
            /// </summary>
            private Solid CreateSolid(ref SolverMi.XML.solid_base RS, ref VelkaData VD, List<Gas_parameters> gas_parameters, int index)
            {
                if (RS == null)
                {
                    throw new Exception("Missing any surface!");
                }
                Solid solid;
                if (!(RS is SolverMi.XML.solid_type_standard standardSolid))
                {
                    if (!(RS is SolverMi.XML.solid_type_contact contactSolid))
                    {
                        if (!(RS is SolverMi.XML.solid_type_gas gasSolid))
                        {
                            throw new Exception("Unknown surface \"" + RS.GetType().ToString() + "\".");
                        }
                        // The gas solid's parameters come from VD.GetGasParametersById, searched
                        // among the gas_parameters passed in; no viscosity or shrinkage ids apply.
                        solid = new Solid_gas(ConvertUint(gasSolid.id), ConvertUintArrayToList(gasSolid.definition_surfaces), ConvertUintArrayToList(gasSolid.integrated_nodes), ConvertUintArrayToList(gasSolid.integrated_lines), ConvertUintArrayToList(gasSolid.integrated_surfaces), ConvertUintArrayToList(gasSolid.integrated_nodes_independent), ConvertUintArrayToList(gasSolid.integrated_lines_independent), ConvertUintArrayToList(gasSolid.integrated_surfaces_independent), ConvertUintArrayToList(gasSolid.integrated_solids_independent), SolverM.VelkaData.Rotation3d.ConvertRotation(gasSolid.axes_rotation), ref VD, VD.GetGasParametersById(ConvertUint(gasSolid.gas_parameters), gas_parameters), index, ConvertUint(gasSolid.material));
                    }
                    else
                    {
                        int id = ConvertUint(contactSolid.id);
                        List<int> definition_surfaces = ConvertUintArrayToList(contactSolid.definition_surfaces);
                        List<int> integrated_nodes = ConvertUintArrayToList(contactSolid.integrated_nodes);
                        List<int> integrated_lines = ConvertUintArrayToList(contactSolid.integrated_lines);
                        List<int> integrated_surfaces = ConvertUintArrayToList(contactSolid.integrated_surfaces);
                        List<int> integrated_nodes_independent = ConvertUintArrayToList(contactSolid.integrated_nodes_independent);
                        List<int> integrated_lines_independent = ConvertUintArrayToList(contactSolid.integrated_lines_independent);
                        List<int> integrated_surfaces_independent = ConvertUintArrayToList(contactSolid.integrated_surfaces_independent);
                        List<int> integrated_solids_independent = ConvertUintArrayToList(contactSolid.integrated_solids_independent);
                        Rotation3d axes_rotation = Rotation3d.ConvertRotation(contactSolid.axes_rotation);
                        VelkaData VD2 = VD;
                        int ix = index;
                        // Contact inputs take a material only when it is flagged as specified, and
                        // they pass no viscosity or shrinkage ids.
                        int? material_id;
                        if (!contactSolid.materialSpecified)
                        {
                            material_id = null;
                        }
                        else
                        {
                            material_id = ConvertUint(contactSolid.material);
                        }
                        solid = new Solid_standard(id, definition_surfaces, integrated_nodes, integrated_lines, integrated_surfaces, integrated_nodes_independent, integrated_lines_independent, integrated_surfaces_independent, integrated_solids_independent, axes_rotation, ref VD2, ix, material_id, null, null);
                        // Registered as a contact here, before AddSolid also adds it to solidIds.
                        // A duplicate id makes Dictionary.Add throw ArgumentException.
                        contactSolidIds.Add(solid.id, solid.ix);
                    }
                }
                else
                {
                    int id = ConvertUint(standardSolid.id);
                    List<int> definition_surfaces = ConvertUintArrayToList(standardSolid.definition_surfaces);
                    List<int> integrated_nodes = ConvertUintArrayToList(standardSolid.integrated_nodes);
                    List<int> integrated_lines = ConvertUintArrayToList(standardSolid.integrated_lines);
                    List<int> integrated_surfaces = ConvertUintArrayToList(standardSolid.integrated_surfaces);
                    List<int> integrated_nodes_independent = ConvertUintArrayToList(standardSolid.integrated_nodes_independent);
                    List<int> integrated_lines_independent = ConvertUintArrayToList(standardSolid.integrated_lines_independent);
                    List<int> integrated_surfaces_independent = ConvertUintArrayToList(standardSolid.integrated_surfaces_independent);
                    List<int> integrated_solids_independent = ConvertUintArrayToList(standardSolid.integrated_solids_independent);
                    Rotation3d axes_rotation = Rotation3d.ConvertRotation(standardSolid.axes_rotation);
                    VelkaData VD2 = VD;
                    int ix = index;
                    // Standard inputs always pass a material id; the viscosity and initial-strain
                    // ids are optional and stay null unless flagged as specified.
                    int? material_id = ConvertUint(standardSolid.material);
                    int? material_visco_parameter;
                    if (!standardSolid.material_visco_parameterSpecified)
                    {
                        material_visco_parameter = null;
                    }
                    else
                    {
                        material_visco_parameter = ConvertUint(standardSolid.material_visco_parameter);
                    }
                    int? material_initial_strain;
                    if (!standardSolid.material_initial_strainSpecified)
                    {
                        material_initial_strain = null;
                    }
                    else
                    {
                        material_initial_strain = ConvertUint(standardSolid.material_initial_strain);
                    }
                    solid = new Solid_standard(id, definition_surfaces, integrated_nodes, integrated_lines, integrated_surfaces, integrated_nodes_independent, integrated_lines_independent, integrated_surfaces_independent, integrated_solids_independent, axes_rotation, ref VD2, ix, material_id, material_visco_parameter, material_initial_strain);
                }
                return solid;
            }

            /// <summary>
            /// The solid is appended first, so a duplicate id throws ArgumentException from
            /// Dictionary.Add after the list already holds the new solid.
            /// </summary>
            public void AddSolid(Solid s)
            {
                solid.Add(s);
                solidIds.Add(s.id, s.ix);
            }

            /// <summary>
            /// The new id is one above the largest key in solidIds, or 1 when the list is empty;
            /// for example, ids 3 and 7 give 8. The ix passed is solid.Count, the position the
            /// solid takes when appended.
            /// </summary>
            public Solid AddContactSolid()
            {
                int id = 1;
                if (solid.Count > 0)
                {
                    id = solidIds.Keys.Max() + 1;
                }
                Solid contactSolid = new Solid_contact(id, this.solid.Count);
                AddSolid(contactSolid);
                contactSolidIds.Add(contactSolid.id, contactSolid.id);
                return contactSolid;
            }

            /// <summary>
            /// An unknown id throws through SolidIdToIx. A known id returns the solid at the stored
            /// ix.
            /// </summary>
            public Solid GetSolidById(int i)
            {
                return solid[SolidIdToIx(i)];
            }

            private int SolidIdToIx(int i)
            {

                if (solidIds.TryGetValue(i, out int ix))
                {
                    return ix;
                }
                throw new Exception("Unable to find solid ID: \"" + i.ToString() + "\".");
            }

            /// <summary>
            /// Removes the matching solids and contact entries, then rebuilds solidIds from the new
            /// list positions. Example: ids 4, 5, 6 with 5 deleted give solidIds {4: 0, 6: 1}.
            /// </summary>
            public void DeleteSolids(List<int> solidsIds)
            {
                // Ids that match no solid are ignored. Contains scans solidsIds once for each
                // solid.
                solid = this.solid.Where(x => !solidsIds.Contains(x.id)).ToList();
                contactSolidIds = contactSolidIds.Where(x => !solidsIds.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
                solidIds = new Dictionary<int, int>();
                int count = this.solid.Count, i = 0;
                while (i < count)
                {
                    solidIds.Add(this.solid[i].id, i);

                    checked
                    {
                        i++;
                    }
                }
            }
        }

        [Serializable]
        public class Solid
        {
            /// <summary>
            /// id is the identifier from the input, and ix is the index given at creation, which
            /// Solids uses as the list position.
            /// </summary>
            public int id { get; private set; }
            public int ix { get; private set; }
            /// <summary>
            /// Null when no material id is given; viscosity and shrinkage can only be set through
            /// it.
            /// </summary>
            public Sections.PhysicalProperties physical_properties { get; private set; }
            public Rotation3d rotation { get; private set; }
            /// <summary>
            /// True when any layered refinement in VD.meshSettings names this solid's id.
            /// </summary>
            public bool layered_mesh { get; private set; } = false;
            /// <summary>
            /// The three dependent lists take the caller's list objects directly and can become
            /// null. The independent lists keep their empty defaults when null is passed.
            /// </summary>
            public List<int> integrated_nodes { get; set; } = new List<int>(0);
            public List<int> integrated_lines { get; set; } = new List<int>(0);
            public List<int> integrated_surfaces { get; set; } = new List<int>(0);
            public List<int> integrated_nodes_independent { get; set; } = new List<int>(0);
            public List<int> integrated_lines_independent { get; set; } = new List<int>(0);
            public List<int> integrated_surfaces_independent { get; set; } = new List<int>(0);
            public List<int> integrated_solids_independent { get; set; } = new List<int>(0);
            public List<Surface> surface { get; private set; } = new List<Surface>();

            /// <summary>
            /// surfaces must be non-null; each surface id is resolved through VD.GetSurfaceById,
            /// keeping input order.
            /// </summary>
            public Solid(int id, List<int> surfaces, List<int> integrated_nodes, List<int> integrated_lines, List<int> integrated_surfaces, List<int> integrated_nodes_independent, List<int> integrated_lines_independent, List<int> integrated_surfaces_independent, List<int> integrated_solids_independent, Rotation3d rotation, ref VelkaData VD, int index, int? material_id, int? viscosity_id, int? shrinkage_id)
            {
                this.id = id;
                ix = index;
                if (material_id != null)
                {
                    physical_properties = new Sections.PhysicalProperties(material_id.Value, null, null);
                }
                // Viscosity and shrinkage are applied only after a material has created
                // physical_properties; without a material they are ignored.
                if (physical_properties != null && viscosity_id != null)
                {
                    physical_properties.SetViscosity(viscosity_id);
                }
                if (physical_properties != null && shrinkage_id != null)
                {
                    physical_properties.SetShrinkage(shrinkage_id);
                }
                int count = surfaces.Count(), i = 0;
                while (i < count)
                {
                    surface.Add(VD.GetSurfaceById(surfaces[i]));

                    checked
                    {
                        i++;
                    }
                }
                this.integrated_nodes = integrated_nodes;
                this.integrated_lines = integrated_lines;
                this.integrated_surfaces = integrated_surfaces;
                if (integrated_nodes_independent != null)
                {
                    this.integrated_nodes_independent = integrated_nodes_independent;
                }
                if (integrated_lines_independent != null)
                {
                    this.integrated_lines_independent = integrated_lines_independent;
                }
                if (integrated_surfaces_independent != null)
                {
                    this.integrated_surfaces_independent = integrated_surfaces_independent;
                }
                if (integrated_solids_independent != null)
                {
                    this.integrated_solids_independent = integrated_solids_independent;
                }
                this.rotation = rotation;
                if (VD.meshSettings.refinement.solids_layered.Any((MeshSettings.Refinement.SolidLayered sl) => sl.solid_id == id))
                {
                    layered_mesh = true;
                }
            }

            public Solid() { }
            /// <summary>
            /// These overwrite ix or id without touching the dictionaries kept by Solids.
            /// </summary>
            public void SetIx(int i) { ix = i; }
            public void SetId(int i) { id = i; }
        }

        [Serializable]
        public class Solid_standard : Solid
        {
            public Solid_standard(int id, List<int> surfaces, List<int> integrated_nodes, List<int> integrated_lines, List<int> integrated_surfaces, List<int> integrated_nodes_independent, List<int> integrated_lines_independent, List<int> integrated_surfaces_independent, List<int> integrated_solids_independent, Rotation3d rotation, ref VelkaData VD, int index, int? material, int? viscosity_id = null, int? shrinkage_id = null) : base(id, surfaces, integrated_nodes, integrated_lines, integrated_surfaces, integrated_nodes_independent, integrated_lines_independent, integrated_surfaces_independent, integrated_solids_independent, rotation, ref VD, index, material, viscosity_id, shrinkage_id)
            {
            }
        }

        [Serializable]
        public class Solid_gas : Solid
        {
            /// <summary>
            /// Gas_parameters object found by the caller; the base constructor receives no
            /// viscosity or shrinkage ids for gas solids.
            /// </summary>
            public Gas_parameters parameters { get; private set; }
            public Solid_gas(int id, List<int> surfaces, List<int> integrated_nodes, List<int> integrated_lines, List<int> integrated_surfaces, List<int> integrated_nodes_independent, List<int> integrated_lines_independent, List<int> integrated_surfaces_independent, List<int> integrated_solids_independent, Rotation3d rotation, ref VelkaData VD, Gas_parameters gas_parameters, int index, int? material) : base(id, surfaces, integrated_nodes, integrated_lines, integrated_surfaces, integrated_nodes_independent, integrated_lines_independent, integrated_surfaces_independent, integrated_solids_independent, rotation, ref VD, index, material, null, null)
            {
                parameters = gas_parameters;
            }
        }

        [Serializable]
        public class Gas_parameters
        {
            /// <summary>
            /// The checked cast throws OverflowException when the input id exceeds int.MaxValue.
            /// </summary>
            public int id { get; private set; }
            /// <summary>
            /// Position of this entry in the input gas-parameter array.
            /// </summary>
            public int ix { get; private set; }
            /// <summary>
            /// Holds RS.pressure as read from the input.
            /// </summary>
            public double presurre { get; private set; }
            public double temperature { get; private set; }

            public Gas_parameters(ref SolverMi.XML.solid_gas_parameter RS, ref VelkaData VD, int index)
            {
                id = checked((int)RS.id);
                ix = index;
                presurre = RS.pressure;
                temperature = RS.temperature;
            }
        }
    }
}
