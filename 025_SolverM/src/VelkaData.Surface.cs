/*
 * Turns parsed XML surface records into in-memory surfaces. Surface_geometry's XML constructor
 * resolves definition lines and openings through the Lines and Openings lookups, copies the
 * integrated ID lists, validates NURBS control-point and knot counts, and registers NURBS control
 * points as nodes in the VelkaData. Surface wraps that geometry with an id and index, and routes
 * subsoil, section, masonry and specific-weight queries by switching on its own runtime type.
 * Surface_standard reads its section, subsoil, eccentricity, alignment and nonlinearity from the
 * record. It also adds its id to the chosen subsoil's surface list, so subsoil membership and the
 * subsoil reference change together.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;


namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Surface_geometry
        {
            /// <summary>
            /// Direct constructor used when no XML record exists. Each null argument leaves the
            /// property's initial value in place, so every list property declared below stays a
            /// non-null, empty list. Non-null lists are stored as the caller's own instances, not
            /// copied, so later changes by the caller show through this geometry.
            /// </summary>
            public Surface_geometry(surface_geometry_type geometry_type, List<Line> lines, Rotation2d axes_rotation, List<Opening_surface> openings, List<int> integrated_nodes, List<int> integrated_lines, List<int> integrated_surfaces, List<int> integrated_nodes_independent, List<int> integrated_lines_independent, List<int> integrated_surfaces_independent, List<List<int>> intersection_definition_nodes_lines, List<int> nodes_nurbs, double[] nodes_weight)
            {
                this.geometry_type = geometry_type;

                if (lines != null)
                {
                    this.lines = lines;
                }
                if (axes_rotation != null)
                {
                    this.axes_rotation = axes_rotation;
                }
                if (openings != null)
                {
                    this.openings = openings;
                }
                if (integrated_nodes != null)
                {
                    this.integrated_nodes = integrated_nodes;
                }
                if (integrated_lines != null)
                {
                    this.integrated_lines = integrated_lines;
                }
                if (integrated_surfaces != null)
                {
                    this.integrated_surfaces = integrated_surfaces;
                }
                if (integrated_nodes_independent != null)
                {
                    this.integrated_nodes_independent = integrated_nodes_independent;
                }
                if(integrated_lines_independent != null)
                {
                    this.integrated_lines_independent = integrated_lines_independent;
                }
                if (integrated_surfaces_independent != null)
                {
                    this.integrated_surfaces_independent = integrated_surfaces_independent;
                }
                if (intersection_definition_nodes_lines != null)
                {
                    this.intersection_definition_nodes_lines = intersection_definition_nodes_lines;
                }
                if (nodes_nurbs != null)
                {
                    this.nodes_nurbs = nodes_nurbs;
                }
                if (nodes_weight != null)
                {
                    this.nodes_weight = nodes_weight;
                }
            }

            /// <summary>
            /// Builds geometry from an XML surface record. LinesObj is always required. OpeningsObj
            /// is needed only when the record lists openings. VD is needed only when NURBS control
            /// points must be registered as nodes. Every XML array that is null is skipped, leaving
            /// the matching list empty.
            /// </summary>
            public Surface_geometry(SolverMi.XML.surface_base RS, Lines? LinesObj, Openings? OpeningsObj, VelkaData? VD)
            {
                // Checked before anything else, so even a record with no geometry_definition fails
                // without a line lookup object.
                if(LinesObj == null)
                {
                    throw new Exception("LinesObj is referenced to null!");
                }

                // Each opening ID is converted with ConvertUint and resolved to its
                // Opening_surface object, in the record's order.
                if(RS.integrated_openings is not null)
                {
                    if(OpeningsObj == null)
                    {
                        throw new Exception("OpeningsObj is referenced to null!");
                    }

                    for(int i = 0; i < RS.integrated_openings.Count(); i++)
                    {
                        openings.Add(OpeningsObj.GetSurfaceOpeningById(ConvertUint(RS.integrated_openings[i])));
                    }
                }
                // The integrated ID arrays are copied element by element through ConvertUint. The
                // lists keep input order and any duplicates.
                if(RS.integrated_nodes is not null)
                {
                    for (int i = 0; i < RS.integrated_nodes.Count(); i++)
                    {
                        integrated_nodes.Add(ConvertUint(RS.integrated_nodes[i]));
                    }
                }
                if (RS.integrated_lines is not null)
                {
                    for (int i = 0; i < RS.integrated_lines.Count(); i++)
                    {
                        integrated_lines.Add(ConvertUint(RS.integrated_lines[i]));
                    }
                }
                if (RS.integrated_surfaces is not null)
                {
                    for (int i = 0; i < RS.integrated_surfaces.Count(); i++)
                    {
                        integrated_surfaces.Add(ConvertUint(RS.integrated_surfaces[i]));
                    }
                }
                if (RS.integrated_nodes_independent is not null)
                {
                    for (int i = 0; i < RS.integrated_nodes_independent.Count(); i++)
                    {
                        integrated_nodes_independent.Add(ConvertUint(RS.integrated_nodes_independent[i]));
                    }
                }
                if (RS.integrated_lines_independent is not null)
                {
                    for (int i = 0; i < RS.integrated_lines_independent.Count(); i++)
                    {
                        integrated_lines_independent.Add(ConvertUint(RS.integrated_lines_independent[i]));
                    }
                }
                if (RS.integrated_surfaces_independent is not null)
                {
                    for (int i = 0; i < RS.integrated_surfaces_independent.Count(); i++)
                    {
                        integrated_surfaces_independent.Add(ConvertUint(RS.integrated_surfaces_independent[i]));
                    }
                }
                // Each intersection definition becomes one inner list of node/line IDs. A
                // definition with no IDs, or with an ID of 0, stops construction with an exception
                // rather than being skipped.
                if (RS.intersection_definition is not null)
                {
                    if (RS.intersection_definition.Length > 0)
                    {
                        for (int i = 0; i < RS.intersection_definition.Count(); i++)
                        {
                            if (RS.intersection_definition[i].nodes_lines is null
                                || RS.intersection_definition[i].nodes_lines.Length == 0
                                || RS.intersection_definition[i].nodes_lines.Any(x => x == 0))
                            {
                                throw new Exception("ID in intersection_definition_nodes_lines must be non-zero!");
                            }

                            // A fresh List is made from each array, so later edits to the XML
                            // array do not reach this geometry.
                            intersection_definition_nodes_lines.Add(RS.intersection_definition[i].nodes_lines.ToList());
                        }
                    }
                }

                // When the record has no geometry_definition, geometry_type, lines and
                // lines_reverse keep their initial values, and only axes_rotation can still be
                // set.
                if (RS.geometry_definition is not null)
                {
                    // The subtype tests run in a fixed order and the first match wins. The
                    // independent NURBS, rotated and pipe definitions are tested before their
                    // plain counterparts. If a type derived from another, this order would pick
                    // the more specific branch first.
                    if (RS.geometry_definition is SolverMi.XML.surface_general_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.General;
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_nurbs_independent_geometry_definition surface_nurbs_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.Nurbs_independent;
                        // The tuple holds (rows, columns). Item1 is used with the u direction and
                        // Item2 with the v direction in the knot checks below.
                        nurbs_matrix_dim = (surface_nurbs_geometry_definition.matrix_rows, surface_nurbs_geometry_definition.matrix_columns);

                        // The && terms bind before ||. A missing control-point array is allowed
                        // only when rows*columns is not positive. A present array must hold
                        // exactly rows*columns points, for example 3 rows by 4 columns needs 12.
                        if (surface_nurbs_geometry_definition.control_point_nurbs is null && nurbs_matrix_dim.Item1 * nurbs_matrix_dim.Item2 > 0
                            || surface_nurbs_geometry_definition.control_point_nurbs is not null && surface_nurbs_geometry_definition.control_point_nurbs.Length != nurbs_matrix_dim.Item1 * nurbs_matrix_dim.Item2)
                        {
                            throw new Exception("Different number of control_point_nurbs then defined in (matrix_rows, matrix_columns) in surface ID \"" + RS.id + "\".");
                        }

                        // Each control point yields one node ID and one weight at the same index.
                        // nodes_nurbs[i] and nodes_weight[i] therefore describe the same control
                        // point.
                        if (surface_nurbs_geometry_definition.control_point_nurbs is not null)
                        {
                            nodes_weight = new double[surface_nurbs_geometry_definition.control_point_nurbs.Count()];
                            for (int i = 0; i < surface_nurbs_geometry_definition.control_point_nurbs.Count(); i++)
                            {
                                // VD is checked inside the loop, so a definition with zero control
                                // points does not need a VelkaData.
                                if (VD == null)
                                {
                                    throw new Exception("VelkaData is referenced to null!");
                                }

                                // VD is passed by ref, so the call may replace the caller's VD
                                // variable. The returned node ID is what links this surface to the
                                // control point.
                                nodes_nurbs.Add(VD.nodes.AddNodeAndDiscardedFromMesh(ref VD, surface_nurbs_geometry_definition.control_point_nurbs[i]));
                                nodes_weight[i] = surface_nurbs_geometry_definition.control_point_nurbs[i].weight;
                            }

                            if (nodes_nurbs.Count() != nodes_weight.Count())
                            {
                                throw new Exception("Different number of nodes_matrix and nodes_weight in surface ID \"" + RS.id + "\".");
                            }
                        }
                        // The degrees are read before the knot checks, which depend on them.
                        degree_u = surface_nurbs_geometry_definition.degree_u;
                        degree_v = surface_nurbs_geometry_definition.degree_v;
                        knot_u = ConvertDoubleArray(surface_nurbs_geometry_definition.knot_u);
                        knot_v = ConvertDoubleArray(surface_nurbs_geometry_definition.knot_v);

                        // A NURBS direction with n control points and degree p needs n + p + 1
                        // knots. For example, 4 rows at degree_u 3 need 8 knot_u values.
                        if (knot_u.Length != nurbs_matrix_dim.Item1 + degree_u + 1)
                        {
                            throw new Exception("Wrong number of \"knot_u\" values (matrix_rows + degree_u + 1) in surface ID \"" + RS.id + "\".");
                        }
                        // Same rule in the v direction, using the column count. For example, 5
                        // columns at degree_v 2 need 8 knot_v values.
                        if (knot_v.Length != nurbs_matrix_dim.Item2 + degree_v + 1)
                        {
                            throw new Exception("Wrong number of \"knot_v\" values (matrix_columns + degree_v + 1) in surface ID \"" + RS.id + "\".");
                        }
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_nurbs_geometry_definition surface_nurbs)
                    {
                        // Unlike the independent NURBS branch, no matrix dimensions, degrees or
                        // knots are read here, and the control points are mandatory.
                        geometry_type = surface_geometry_type.Nurbs;

                        if (surface_nurbs.control_point_nurbs is null)
                        {
                            throw new Exception("Missing control_point_nurbs in surface ID \"" + RS.id + "\".");
                        }


                        // The weights array is sized from the control-point count before the loop,
                        // so each index is written exactly once.
                        nodes_weight = new double[surface_nurbs.control_point_nurbs.Count()];
                        for (int i = 0; i < surface_nurbs.control_point_nurbs.Count(); i++)
                        {
                            if (VD == null)
                            {
                                throw new Exception("VelkaData is referenced to null!");
                            }

                            nodes_nurbs.Add(VD.nodes.AddNodeAndDiscardedFromMesh(ref VD, surface_nurbs.control_point_nurbs[i]));
                            nodes_weight[i] = surface_nurbs.control_point_nurbs[i].weight;
                        }

                        if (nodes_nurbs.Count() != nodes_weight.Count())
                        {
                            throw new Exception("Different number of nodes_matrix and nodes_weight in surface ID \"" + RS.id + "\".");
                        }
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_nurbs_open_cascade_string)
                    {
                        geometry_type = surface_geometry_type.Nurbs_open_cascade;
                        // The definition text is stored as given, with no parsing or validation in
                        // this branch.
                        opencascade = ((SolverMi.XML.surface_nurbs_open_cascade_string)RS.geometry_definition).definition;
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_quadrangle_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.Quadrangle;
                        // The corner node IDs are kept in the order given in the record.
                        corner_nodes = ConvertUintArrayToList(((SolverMi.XML.surface_quadrangle_geometry_definition)RS.geometry_definition).corner_nodes);
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_rotated_independent_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.RotatedN;
                        rotation_vector_origin_node = ConvertPoint(((SolverMi.XML.surface_rotated_independent_geometry_definition)RS.geometry_definition).axis_node_origin);
                        rotation_vector_direction = ConvertVector(((SolverMi.XML.surface_rotated_independent_geometry_definition)RS.geometry_definition).vector_rotation);

                        // The axis direction is scaled to unit length. For example, (0, 0, 2) has
                        // length 2 and becomes (0, 0, 1). A vector of length 1e-9 or less is left
                        // unchanged, which avoids dividing by almost zero.
                        double vector_lenght = SolverMc.Functions.CalcLenghtOfVector(rotation_vector_direction);
                        if (vector_lenght != 1.0 && vector_lenght > 0.000000001)
                        {
                            rotation_vector_direction = SolverMc.Functions.MultiplyVector(1.0 / vector_lenght, rotation_vector_direction);
                        }
                        rotation_angle = ((SolverMi.XML.surface_rotated_independent_geometry_definition)RS.geometry_definition).rotation_angle;
                        // Only this independent rotated variant also reads a trajectory. The plain
                        // rotated branch below leaves trajectory at its prior value.
                        trajectory = ConvertUint(((SolverMi.XML.surface_rotated_independent_geometry_definition)RS.geometry_definition).trajectory);

                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_rotated_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.Rotated;
                        rotation_vector_origin_node = ConvertPoint(((SolverMi.XML.surface_rotated_geometry_definition)RS.geometry_definition).axis_node_origin);
                        rotation_vector_direction = ConvertVector(((SolverMi.XML.surface_rotated_geometry_definition)RS.geometry_definition).vector_rotation);

                        double vector_lenght = SolverMc.Functions.CalcLenghtOfVector(rotation_vector_direction);
                        if (vector_lenght != 1.0 && vector_lenght > 0.000000001)
                        {
                            rotation_vector_direction = SolverMc.Functions.MultiplyVector(1.0 / vector_lenght, rotation_vector_direction);
                        }
                        // Same axis handling as the independent variant, but without a trajectory.
                        rotation_angle = ((SolverMi.XML.surface_rotated_geometry_definition)RS.geometry_definition).rotation_angle;

                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_pipe_independent_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.PipeN;

                        trajectory = ConvertUint(((SolverMi.XML.surface_pipe_independent_geometry_definition)RS.geometry_definition).trajectory);
                        // The radius is read only for the independent pipe. The plain pipe below
                        // takes just a trajectory.
                        radius = ((SolverMi.XML.surface_pipe_independent_geometry_definition)RS.geometry_definition).radius;

                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_pipe_geometry_definition)
                    {
                        geometry_type = surface_geometry_type.Pipe;

                        trajectory = ConvertUint(((SolverMi.XML.surface_pipe_geometry_definition)RS.geometry_definition).trajectory);
                    }
                    else if (RS.geometry_definition is SolverMi.XML.surface_trailed_geometry_definition)
                    {
                        SolverMi.XML.surface_trailed_geometry_definition surface_trailed_geometry_definition = (SolverMi.XML.surface_trailed_geometry_definition)RS.geometry_definition;

                        geometry_type = surface_geometry_type.Trailed;
                        trajectory = ConvertUint(surface_trailed_geometry_definition.trajectory);
                        // When the angle is not specified, rotation_angle keeps whatever value it
                        // already holds.
                        if (surface_trailed_geometry_definition.rotation_angleSpecified)
                        {
                            rotation_angle = surface_trailed_geometry_definition.rotation_angle;
                        }
                        // The trailed line IDs keep their input order.
                        trailed_lines = ConvertUintArrayToList(surface_trailed_geometry_definition.trailed_lines);
                    }
                    else
                    {
                        // Any definition subtype not handled above stops construction. A new XML
                        // definition type needs its own branch before it can be loaded.
                        throw new Exception("Unknown surface_geometry_type: \"" + RS.geometry_definition.GetType().ToString() + "\".");
                    }

                    // Every definition type shares definition_lines, so the boundary lines are
                    // resolved once after the type-specific branch. Presizing the list avoids
                    // growing it during the adds.
                    lines.Capacity = RS.geometry_definition.definition_lines.Count();
                    for (int i = 0; i < RS.geometry_definition.definition_lines.Count(); i++)
                    {
                        // The checked cast throws OverflowException for an ID above int.MaxValue
                        // instead of wrapping to a negative lookup key.
                        lines.Add(LinesObj.GetLineById(checked((int)RS.geometry_definition.definition_lines[i])));
                    }

                    // Reversed line IDs go into a HashSet, so a line listed twice is stored once
                    // and membership tests do not depend on order.
                    if (RS.geometry_definition.reverse_lines is not null)
                    {
                        for (int i = 0; i < RS.geometry_definition.reverse_lines.Count(); i++)
                        {
                            lines_reverse.Add(checked((int)RS.geometry_definition.reverse_lines[i]));
                        }
                    }
                }

                // Only the first element of the XML axes_rotation array is converted. VD is passed
                // through as given, which may be null.
                if (RS.axes_rotation is not null)
                {
                    axes_rotation = Rotation2d.ConvertRotation(RS.axes_rotation.First(), VD);
                }
            }

            public bool integrated_lines_independent_useGenex { get; set; } = true;
            /// <summary>
            /// Filled in control-point order. The matching weight for each entry is at the same
            /// index in nodes_weight.
            /// </summary>
            public List<int> nodes_nurbs { get; private set; } = new();
            public List<VelkaData.Opening_surface> openings { get; set; } = new();
            public List<int> integrated_nodes { get; set; } = new();
            public List<int> integrated_lines { get; set; } = new();
            public List<int> integrated_surfaces { get; set; } = new();
            public List<int> integrated_nodes_independent { get; set; } = new();
            public List<int> integrated_lines_independent { get; set; } = new();
            public List<List<int>> intersection_definition_nodes_lines { get; set; } = new();
            public List<int> integrated_surfaces_independent { get; set; } = new();
            /// <summary>
            /// Set only from a quadrangle definition; empty for every other geometry type.
            /// </summary>
            public List<int> corner_nodes { get; private set; } = new();
            /// <summary>
            /// Boundary lines in definition order. Surface.GetLines returns this same instance.
            /// </summary>
            public List<Line> lines { get; private set; } = new();
            /// <summary>
            /// IDs of definition lines to treat as reversed. Lines not listed keep their own
            /// orientation.
            /// </summary>
            public HashSet<int> lines_reverse { get; private set; } = new();
        }

        /// <summary>
        /// Base surface. Most virtual members below pick their behaviour by switching on the
        /// concrete subtype. A new subtype has to be added to those switches or override them, or
        /// most of them will throw for it.
        /// </summary>
        [Serializable]
        public class Surface
        {
            /// <summary>
            /// Which face of the surface it is aligned to. Surface_standard sets it from the XML
            /// face_alignment through ConvertAlignment.
            /// </summary>
            public enum e_alignment
            {
                plus_z,
                minus_z
            }
            /// <summary>
            /// id comes from the input record, while ix is the surface's position index, which
            /// SetIx can change later.
            /// </summary>
            public int id { get; private set; }
            public int ix { get; private set; }
            public Surface_geometry geometry { get; private set; }

            /// <summary>
            /// Creates a surface with its own fresh geometry of the given type. Every list except
            /// lines is left empty, and lines stays empty when none are passed.
            /// </summary>
            public Surface(int id, int index, surface_geometry_type geometry_type = surface_geometry_type.General, List<Line>? lines = null)
            {
                this.geometry = new Surface_geometry(geometry_type: geometry_type, lines: lines, axes_rotation: null, openings: null, integrated_nodes: null, integrated_lines: null, integrated_surfaces: null, integrated_nodes_independent: null, integrated_lines_independent: null, integrated_surfaces_independent: null, intersection_definition_nodes_lines: null, nodes_nurbs: null, nodes_weight: null);
                this.id = id;
                this.ix = index;
            }

            /// <summary>
            /// The checked cast makes an XML id above int.MaxValue throw instead of becoming a
            /// negative id.
            /// </summary>
            public Surface(SolverMi.XML.surface_base RS, Surface_geometry surface_geometry, int index)
            {
                this.id = checked((int)RS.id);
                this.ix = index;
                this.geometry = surface_geometry;
            }

            /// <summary>
            /// Dispatches on the concrete surface type. Section and discontinuity surfaces have no
            /// subsoil, so they do nothing here. Any type not listed throws.
            /// </summary>
            /// <summary>The lines of the surface's geometry (its boundary lines).</summary>
            public List<Line> GetLines(VelkaData vd)
            {
                // Returns the geometry's own list instance, not a copy, so changes made by a
                // caller alter this surface's boundary.
                return geometry.lines;
            }

            /// <summary>
            /// Ids of the nodes on the surface's lines (definition nodes and nodes on the lines),
            /// each once.
            /// </summary>
            public List<int> GetNodeIds(VelkaData vd)
            {
                // Collects the nodes of every boundary line. Distinct removes nodes shared by
                // adjacent lines, for example a corner node reported by both lines that meet
                // there.
                return GetLines(vd).SelectMany(x => Lines.GetNodesDefinedOnLine(x)).Distinct().ToList();
            }

            /// <summary>
            /// Surface_standard overrides this, so calls on a Surface_standard go straight to its
            /// override.
            /// </summary>
            public virtual void DeactivateSubsoil()
            {
                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            surface_standard.DeactivateSubsoil();
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            surface_modelling.DeactivateSubsoil();
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            surface_duplicated.DeactivateSubsoil();
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }
            }

            /// <summary>
            /// Returns true only for a Surface_standard whose nonlinearity is masonry. The other
            /// listed types return false, and any unlisted type throws.
            /// </summary>
            public virtual bool IsMaso()
            {
                bool is_maso = false;

                // Unlike the subsoil methods, this switch also accepts Surface_support_column.
                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            is_maso = surface_standard.nonlinearity == Surface_standard.e_nonlinearity.masonry;
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            break;
                        }
                    case Surface_support_column surface_support_column:
                        {
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }

                return is_maso;
            }

            /// <summary>
            /// Returns null for section and discontinuity surfaces. For the other listed types it
            /// asks the subtype, and any unlisted type throws.
            /// </summary>
            public virtual SurfaceSubsoil? GetSubsoil()
            {
                SurfaceSubsoil? sub = null;

                // The case variables are typed as the subtype. For Surface_standard this binds to
                // its own GetSubsoil, which hides this one, and so does not come back through this
                // switch.
                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            sub = surface_standard.GetSubsoil();
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            sub = surface_modelling.GetSubsoil();
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            sub = surface_duplicated.GetSubsoil();
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }

                return sub;
            }

            /// <summary>
            /// Section and discontinuity surfaces silently ignore the value. Unlisted types throw.
            /// </summary>
            public virtual void SetSubsoil(SurfaceSubsoil? sub)
            {
                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            surface_standard.SetSubsoil(sub);
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            surface_modelling.SetSubsoil(sub);
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            surface_duplicated.SetSubsoil(sub);
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }
            }

            /// <summary>
            /// Only Surface_standard and DuplicatedSurface take a section. Modelling, section and
            /// discontinuity surfaces ignore the argument, and unlisted types throw.
            /// </summary>
            public virtual void SetSection(SurfaceSection? sec)
            {
                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            surface_standard.SetSection(sec);
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            surface_duplicated.SetSection(sec);
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }
            }

            /// <summary>
            /// True only for the types whose SetSubsoil actually stores a value.
            /// </summary>
            public virtual bool MayHaveSubsoil()
            {
                bool may_have = false;

                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            may_have = true;
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            may_have = true;
                            break;
                        }
                    case SectionSurface surface_section:
                        {
                            break;
                        }
                    case DiscontinuitySurface surface_discontinuity:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            may_have = true;
                            break;
                        }
                    default:
                        {
                            throw new Exception("Unknown surface type \"" + this.GetType() + "\" in surface id = \"" + id + "\".");
                        }
                }

                return may_have;
            }

            public virtual string GetStringForMesh()
            {
                return "";
            }

            /// <summary>
            /// Specific weight of the surface's material for one element. Only Surface_standard
            /// yields a value; every other type returns 0.0 rather than throwing.
            /// </summary>
            public virtual double GetSurfaceSpecWeight(int elem_id, Materials mat, ElementsSpecialChar ESC)
            {
                double ret = 0.0;

                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            // A laminated section is averaged over its active layers. Any other
                            // section uses the single material its GetMaterial returns.
                            switch (surface_standard.section)
                            {
                                case SurfaceSection_laminated surface_laminated:
                                    {
                                        // Running totals of active thickness and of thickness
                                        // times specific weight.
                                        double section_h = 0.0;
                                        double section_sum_specW = 0.0;
                                        for (int i = 0; i < surface_laminated.layers.Count; i++)
                                        {
                                            if (!surface_laminated.IsLayerDeactivation(i))
                                            {
                                                // The material is looked up per layer index, so each
                                                // layer can have its own material and water
                                                // condition.
                                                var mm = Material.TakeMaterial(2, elem_id, surface_standard.section.GetMaterial(mat, i), mat, ref ESC, ESC.surface_temperature_water);
                                                section_sum_specW += surface_laminated.layers[i].thickness * mm.GetSpecificWeight(false, ElementsSpecialChar.GetWater(elem_id, ESC.surface_temperature_water));
                                                section_h += surface_laminated.layers[i].thickness;
                                            }
                                        }

                                        // Thickness-weighted mean. For example, layers of 0.1 and
                                        // 0.2 thickness with weights 25 and 10 give (2.5 + 2.0) /
                                        // 0.3 = 15. When every layer is deactivated, both sums
                                        // stay 0 and the double division yields NaN.
                                        ret = section_sum_specW / section_h;

                                        break;
                                    }
                                default:
                                    {
                                        // Same lookup as a single layer, without a layer index.
                                        ret = Material.TakeMaterial(2, elem_id, surface_standard.section.GetMaterial(mat), mat, ref ESC, ESC.surface_temperature_water).GetSpecificWeight(false, ElementsSpecialChar.GetWater(elem_id, ESC.surface_temperature_water));
                                        break;
                                    }
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                return ret;
            }

            /// <summary>
            /// change surface index
            /// </summary>
            public void SetIx(int ix) 
            {
                this.ix = ix;
            }

            /// <summary>
            /// Returns 0 when there is no section to report. Unlike the other switches, unknown
            /// types fall to default and also return 0 rather than throwing.
            /// </summary>
            public virtual int GetSurfaceSectionId()
            {
                int ret = 0;

                switch (this)
                {
                    case Surface_standard surface_standard:
                        {
                            ret = surface_standard.section.id;
                            break;
                        }
                    case Surface_modelling surface_modelling:
                        {
                            break;
                        }
                    case DuplicatedSurface surface_duplicated:
                        {
                            // A duplicated surface may lack a section; it then reports 0.
                            if(surface_duplicated.section != null)
                            {
                                ret = surface_duplicated.section.id;
                            }
                            break;
                        }
                    case Surface_support_column surface_support_column:
                        {
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                return ret;
            }

        }

        [Serializable]
        public partial class Surface_standard : Surface
        {
            /// <summary>
            /// Builds a standard surface from its XML record. The section must already exist in
            /// VD.sections, and a specified subsoil must already exist in VD.supports, before this
            /// runs.
            /// </summary>
            public Surface_standard(ref SolverMi.XML.surface_type_standard RS, Surface_geometry surface_geometry, ref VelkaData VD, int index) : base(RS, surface_geometry, index)
            {
                // The checked cast throws on a section ID above int.MaxValue.
                section = VD.sections.GetSurfaceSectionById(checked((int)RS.section));
                // A variable-thickness section reorders its nodes and thicknesses using this
                // surface's boundary lines. The geometry must therefore be fully built before the
                // surface is constructed.
                if (section is SurfaceSection_variable section_variable)
                {
                    section_variable.SortNodesAndthicknessByGeo(surface_geometry.lines);
                }
                if (RS.subsoilSpecified)
                {
                    subsoil = VD.supports.GetSurfaceSubsoilById(checked((int)RS.subsoil));
                }
                if (RS.eccentricitySpecified)
                {
                    ecc = RS.eccentricity;
                }
                if (RS.face_alignmentSpecified)
                {
                    alignment = SolverM.VelkaData.ConvertAlignment(RS.face_alignment);
                }

                // Registers this surface under the subsoil, indexed by the subsoil's id. This is
                // what DeactivateSubsoil undoes through RemoveSurface.
                if(subsoil != null)
                {
                    VD.supports.surface_subsoil[subsoil.id].surfaces.Add(checked((int)RS.id));
                }

                // The membrane flag can only switch stiff to membrane. A false flag leaves the
                // value unchanged.
                if (RS.membraneSpecified)
                {
                    if (RS.membrane)
                    {
                        nonlinearity = e_nonlinearity.membrane;
                    }
                }
                // Runs after the membrane flag, so a nonlinearity element overrides whatever the
                // flag set.
                if (RS.nonlinearity is not null)
                {
                    if (RS.nonlinearity is SolverMi.XML.surface_nonstiff_membrane surface_nonstiff_membrane)
                    {
                        // A non-stiff membrane counts as cable only when act_in_compresion is both
                        // specified and true. In every other case it is a plain membrane.
                        nonlinearity = surface_nonstiff_membrane.act_in_compresionSpecified && surface_nonstiff_membrane.act_in_compresion ? e_nonlinearity.cable : e_nonlinearity.membrane;
                    }
                    else if (RS.nonlinearity is SolverMi.XML.surface_nonstiff_recoc_crack)
                    {
                        nonlinearity = e_nonlinearity.recoc_crack;
                    }
                    else if (RS.nonlinearity is SolverMi.XML.surface_nonstiff_recoc_creep)
                    {
                        nonlinearity = e_nonlinearity.recoc_creep;
                    }
                    else if (RS.nonlinearity is SolverMi.XML.surface_nonstiff_masonry)
                    {
                        nonlinearity = e_nonlinearity.masonry;
                    }
                    else
                    {
                        // An unrecognised nonlinearity subtype stops loading instead of silently
                        // staying stiff.
                        throw new Exception("Unsupported nonlinearity " + RS.nonlinearity.GetType().ToString() + " on surface: " + RS.id + "!");
                    }
                }
            }

            /// <summary>
            /// Rigid surfaces share one fixed section. They read no alignment or nonlinearity, so
            /// alignment stays null and nonlinearity stays stiff.
            /// </summary>
            public Surface_standard(ref SolverMi.XML.surface_type_rigid RS, Surface_geometry surface_geometry, ref VelkaData VD, int index) : base(RS, surface_geometry, index)
            {
                // The section is looked up by a fixed internal ID, so that section must exist in
                // VD.sections before any rigid surface is built.
                section = VD.sections.GetSurfaceSectionById(VelkaData.IntStr.id_rigid_surface_section);
                if (RS.subsoilSpecified)
                {
                    subsoil = VD.supports.GetSurfaceSubsoilById(checked((int)RS.subsoil));
                }
                if (RS.eccentricitySpecified)
                {
                    ecc = RS.eccentricity;
                }

                if (subsoil != null)
                {
                    VD.supports.surface_subsoil[subsoil.id].surfaces.Add(checked((int)RS.id));
                }
            }

            public SurfaceSection section { get; private set; }
            public SurfaceSubsoil subsoil { get; private set; }
            private double? ecc { get; set; } = null;
            public e_alignment? alignment { get; private set; } = null;

            /// <summary>
            /// Stays stiff unless the standard constructor reads a membrane flag or a nonlinearity
            /// element.
            /// </summary>
            public e_nonlinearity nonlinearity { get; private set; } = e_nonlinearity.stiff;
            /// <summary>
            /// Removes this surface's id from the subsoil's list, then drops the reference. The
            /// subsoil and the surface stay consistent, and calling it again with no subsoil does
            /// nothing.
            /// </summary>
            public override void DeactivateSubsoil()
            {
                if (subsoil != null)
                {
                    subsoil.RemoveSurface(id);
                }
                subsoil = null;
            }

            /// <summary>
            /// Declared virtual without override, so it hides the base method. A call through a
            /// Surface reference reaches this only by way of the base switch.
            /// </summary>
            public virtual SurfaceSubsoil? GetSubsoil()
            {
                return subsoil;
            }
            /// <summary>
            /// Only replaces the reference. Unlike the constructor and DeactivateSubsoil, it adds
            /// or removes this surface's id in no subsoil's surface list.
            /// </summary>
            public virtual void SetSubsoil(SurfaceSubsoil? subsoil)
            {
                this.subsoil = subsoil;
            }
        }
    }
}
