/*
 * Turns XML input definitions of line connections and nodal constraints into solver objects, and
 * for nodal constraints also works out, stores and reloads the ordered node path the solver uses.
 * The Connection constructor reads a line_connection_base and fills in its spring components, line
 * parts, rotation and eccentricity split. TryCreateNodalConstraint picks the coupled directions
 * and the rotation for diaphragm, equal-condition and rigid-body constraints and then calls the
 * NodalConstraint constructor. That constructor settles the trivial one- and two-node cases at
 * once; the rest need Calculate, which gathers mesh nodes, orders them through a TSP search and
 * writes the path with SaveToFile, or LoadFromFile, which reads a stored path back.
 */
using static SolverM.Input;
using static SolverM.MinorTask;
using Newtonsoft.Json.Linq;
using SolverMc;
using static SolverMc.AnalysesInfo;
using static SolverMi.XML;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Connection
        {
            /// <summary>
            /// Kind of XML line connection this object was built from; the constructor sets rigid,
            /// elastic or weld.
            /// </summary>
            public enum input_type { none, rigid, elastic, weld }

            /// <summary>
            /// The constructor in this file only ever sets line_line.
            /// </summary>
            public enum connection_type
            {
                line_line,
                surface_line,
                line_surface,
            }

            /// <summary>
            /// Split of the connection distance between the two sides. The two entries always
            /// differ by exactly 1: a relative location of 0.3 gives {0.3, -0.7}. With
            /// ignore_distance both entries are set to 0.
            /// </summary>
            public double[] eccentricity_distribution { get; private set; } = new double[] { 0.5, -0.5 };

            /// <summary>
            /// Springs, one per direction. For elastic connections this is the same list object as
            /// the release type's components, so a change to one shows in the other. For welds the
            /// constructor adds six springs.
            /// </summary>
            public List<Spring_base> components { get; private set; } = new List<Spring_base>();

            /// <summary>
            /// Copies the ids, then builds the type-specific springs, then sets line parts,
            /// rotation and location, and applies ignore_distance last. Throws on an unsupported
            /// weld material, rotation or location.
            /// </summary>
            public Connection(line_connection_base RS, int index, VelkaData VD, int general_id, bool old_merge = false)
            {
                this.general_id = general_id;
                // The checked cast throws OverflowException when the id is larger than
                // int.MaxValue.
                this.id = checked((int)RS.id);
                this.ix = index;
                if (RS is line_connection_rigid)
                {
                    this.input = input_type.rigid;
                }
                else if (RS is line_connection_elastic rs1)
                {
                    this.input = input_type.elastic;
                    // old_merge is stored only for elastic connections; rigid and weld connections
                    // leave it at its default.
                    this.old_merge = old_merge;
                    if (rs1.release_typeSpecified)
                    {
                        LineReleaseType lineReleaseTypeById = VD.GetLineReleaseTypeById(ConvertUint(rs1.release_type));
                        this.components = lineReleaseTypeById.components;
                    }
                    // An elastic connection with ignore_distance set to true is rejected; setting
                    // the flag to false is allowed.
                    if (RS.ignore_distanceSpecified && RS.ignore_distance)
                        throw new Exception("Line_connection_elastic cannot be combined with \"ignore_distance\".");
                }
                else if (RS is line_connection_weld lineConnectionWeld)
                {
                    this.input = input_type.weld;
                    // Weld stiffness, yield and hardening values are all scaled by the weld
                    // height. With height 0.005 and fy 355e6, for example, the yield value is
                    // 1.775e6.
                    double height = lineConnectionWeld.height;
                    if (lineConnectionWeld.material is line_connection_weld_plasticity_norm_i weldMaterialEurocode)
                    {
                        this.components.Add(new Spring_weld(direction.x, new double?(height * weldMaterialEurocode.E), false, height * weldMaterialEurocode.fy, height * weldMaterialEurocode.Ep));
                        this.components.Add(new Spring_weld(direction.y, new double?(height * weldMaterialEurocode.E), false, height * weldMaterialEurocode.fy, height * weldMaterialEurocode.Ep));
                        this.components.Add(new Spring_weld(direction.z, new double?(height * weldMaterialEurocode.E), false, height * weldMaterialEurocode.fy, height * weldMaterialEurocode.Ep));
                        // Rotational directions get linear springs with stiffness 0, so these
                        // springs carry no moment.
                        this.components.Add(new Spring_linear(direction.phi_x, new double?(0.0), new bool?(false)));
                        this.components.Add(new Spring_linear(direction.phi_y, new double?(0.0), new bool?(false)));
                        this.components.Add(new Spring_linear(direction.phi_z, new double?(0.0), new bool?(false)));
                    }
                    else
                    {
                        // Norm II is the only other weld material accepted; any other material
                        // type throws.
                        if (!(lineConnectionWeld.material is line_connection_weld_plasticity_norm_ii weldMaterialAws))
                            throw new Exception("Unsupported weld material " + lineConnectionWeld.material.ToString());
                        // Norm II: x and z use the shear modulus G = E / (2(1 + ν)) times the
                        // height, while y uses E times the height. With E = 210000 and ν = 0.3, G
                        // is about 80769.
                        this.components.Add(new Spring_weld(direction.x, new double?(height * weldMaterialAws.E / (2.0 * (1.0 + weldMaterialAws.poisson_ratio))), false, height * weldMaterialAws.fy, height * weldMaterialAws.Ep));
                        this.components.Add(new Spring_weld(direction.y, new double?(height * weldMaterialAws.E), false, height * weldMaterialAws.fy, height * weldMaterialAws.Ep));
                        this.components.Add(new Spring_weld(direction.z, new double?(height * weldMaterialAws.E / (2.0 * (1.0 + weldMaterialAws.poisson_ratio))), false, height * weldMaterialAws.fy, height * weldMaterialAws.Ep));
                        this.components.Add(new Spring_linear(direction.phi_x, new double?(0.0), new bool?(false)));
                        this.components.Add(new Spring_linear(direction.phi_y, new double?(0.0), new bool?(false)));
                        this.components.Add(new Spring_linear(direction.phi_z, new double?(0.0), new bool?(false)));
                    }
                }
                this.connection_typ = connection_type.line_line;
                this.master_object = checked((int)RS.master_line);
                this.slave_object = checked((int)RS.slave_line);
                // If neither part is given, both stay null and no default range is put in.
                this.master_part = RS.master_line_part;
                this.slave_part = RS.slave_line_part;
                // If only one side gives a part, the other side defaults to the whole line, range
                // 0 to 1.
                if (RS.master_line_part != null && RS.slave_line_part == null)
                    this.slave_part = new double[2] { 0.0, 1.0 };
                if (RS.slave_line_part != null && RS.master_line_part == null)
                    this.master_part = new double[2] { 0.0, 1.0 };
                if (RS.rotation != null)
                {
                    // Each supported rotation form maps to its own Rotation subclass; a surface
                    // reference is stored by its converted id.
                    switch (RS.rotation)
                    {
                        case line_connection_rotation_angle lineConnectionRotationAngle:
                            this.rotation = new RotationByAngle(lineConnectionRotationAngle.angle);
                            break;
                        case line_connection_rotation_z_by_surface rotationZBySurface:
                            this.rotation = new RotationByIdObject(ConvertUint(rotationZBySurface.surface));
                            break;
                        case line_connection_rotation_help_node lineConnectionRotationHelpNode:
                            this.rotation = new RotationByNode(lineConnectionRotationHelpNode);
                            break;
                        default:
                            throw new Exception("Unsupported rotation of line_connection " + RS.rotation.ToString());
                    }
                }
                if (RS.location != null)
                {
                    switch (RS.location)
                    {
                        case line_connections_location_local linkLocationLocal:
                            // A local location gives an explicit eccentricity point; each axis
                            // left unspecified is passed on as null.
                            this.ecc = ConvertPoint(linkLocationLocal.xSpecified ? new double?(linkLocationLocal.x) : new double?(), linkLocationLocal.ySpecified ? new double?(linkLocationLocal.y) : new double?(), linkLocationLocal.zSpecified ? new double?(linkLocationLocal.z) : new double?());
                            break;
                        case line_connections_location_relative linkLocationRelative:
                            // Relative location: for example 0.3 gives {0.3, -0.7}. This keeps the
                            // difference between the two sides at 1.
                            this.eccentricity_distribution[0] = linkLocationRelative.location;
                            this.eccentricity_distribution[1] = this.eccentricity_distribution[0] - 1.0;
                            break;
                        default:
                            throw new Exception("Unsupported rotation of line_connection " + RS.rotation.ToString());
                    }
                }
                // Runs after the location step, so it also overrides a relative location. An
                // explicit local eccentricity cannot be combined with it and throws.
                if (RS.ignore_distanceSpecified && RS.ignore_distance)
                {
                    if (this.ecc != null)
                        throw new Exception("Eccentricity of line_connection cannot be combined with \"ignore_distance\".");
                    for (int index1 = 0; index1 < this.eccentricity_distribution.Length; ++index1)
                        this.eccentricity_distribution[index1] = 0.0;
                }
            }
        }

        /// <summary>
        /// Only forwards to the Connection constructor. The ref parameters are never reassigned.
        /// </summary>
        [Serializable]
        public class LineConnection : Connection
        {
            public LineConnection(ref line_connection_base RS, ref VelkaData VD, int index, int general_id, bool old_merge = false)
              : base(RS, index, VD, general_id, old_merge)
            { }
        }


        [Serializable]
        public class NodalConstraint
        {
            /// <summary>
            /// TryCreateNodalConstraint never produces rigid_lines; it creates only
            /// equal_condition, rigid_body and diaphragm.
            /// </summary>
            public enum e_type { rigid_lines = -1, equal_condition = 0, rigid_body = 1, diaphragm = 2 }

            public e_type typ { get; private set; }

            /// <summary>
            /// Set only by TryCreateNodalConstraint, from its nodeOnMember argument.
            /// </summary>
            public bool node_on_member { get; private set; } = false;

            public int id { get; private set; }

            public int ix { get; private set; }

            public Rotation rotation { get; private set; }

            /// <summary>
            /// True once nodes_path is final. It is set by the constructor for the trivial cases,
            /// by Calculate after a successful save, or by LoadFromFile.
            /// </summary>
            public bool calculated { get; private set; } = false;

            /// <summary>
            /// Calculate can replace this with a released contact node, and LoadFromFile with the
            /// first stored path node.
            /// </summary>
            public int? central_node { get; private set; }

            public List<int> nodes { get; private set; } = new List<int>(0);

            public List<int> lines { get; private set; } = new List<int>(0);

            public List<int> surfaces { get; private set; } = new List<int>(0);

            /// <summary>
            /// Directions coupled by the constraint. Every entry created in this file has weight
            /// 1.0.
            /// </summary>
            public Dictionary<direction, double> vazby { get; private set; } = new Dictionary<direction, double>();

            /// <summary>
            /// Node ids of the constraint, in order. Calculate rebuilds it from the mesh, and
            /// GetSplitForCentralNode uses it to build two-node pairs.
            /// </summary>
            public List<int> nodes_path { get; private set; } = new List<int>(0);

            /// <summary>
            /// Maps of object id to contact id for hinged nodes, lines and surfaces. When present,
            /// Calculate takes those objects' contact nodes in place of their mesh nodes.
            /// </summary>
            public (Dictionary<int, int> nodes, Dictionary<int, int> lines, Dictionary<int, int> surfaces)? releases { get; private set; } = null;

            /// <summary>
            /// A null list argument keeps the empty default list. A null vazby keeps the empty
            /// dictionary.
            /// </summary>
            public NodalConstraint(
              int id,
              int ix,
              e_type typ,
              Dictionary<direction, double> vazby,
              List<int> nodes,
              List<int> lines,
              List<int> surfaces,
              Rotation rotation = null,
              int? central_node = null,
              (Dictionary<int, int> nodes, Dictionary<int, int> lines, Dictionary<int, int> surfaces)? releases = null)
            {
                this.id = id;
                this.ix = ix;
                this.typ = typ;
                if (nodes != null)
                    this.nodes = nodes;
                if (lines != null)
                    this.lines = lines;
                if (surfaces != null)
                    this.surfaces = surfaces;
                if (vazby != null)
                    this.vazby = vazby;
                this.rotation = rotation;
                this.central_node = central_node;
                if (releases.HasValue)
                    this.releases = releases;
                // Only plain node sets with no releases can be settled here. For two nodes and no
                // central node, the path is the two nodes; for one node plus a central node, the
                // path is the central node and then that node.
                if (this.lines.Count + this.surfaces.Count == 0 && !this.releases.HasValue)
                {
                    if (this.nodes.Count == 2 && !this.central_node.HasValue)
                    {
                        this.nodes_path = this.nodes.ToList<int>();
                        this.calculated = true;
                    }
                    else
                    {
                        // Any other case, such as three nodes or lines present, leaves calculated
                        // false until Calculate or LoadFromFile runs.
                        if (this.nodes.Count != 1 || !this.central_node.HasValue)
                            return;
                        this.nodes_path = new List<int>(2)
            {
              this.central_node.Value,
              this.nodes[0]
            };
                        this.calculated = true;
                    }
                }
            }

            /// <summary>
            /// Every branch that does not throw sets flag to true, so the method either returns
            /// true with a constraint or throws. Unsupported constraint types, planes and models
            /// throw.
            /// </summary>
            public static bool TryCreateNodalConstraint(
              nodal_constraint_base nc,
              int ix,
              VelkaData vd,
              out NodalConstraint nodalConstraint,
              bool nodeOnMember = false)
            {
                bool flag = false;
                nodalConstraint = null;
                Dictionary<direction, double> dictionary = null;
                Rotation rotation = null;
                (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>)? tuple1 = new (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>)?();
                e_type typ = e_type.diaphragm;
                if (nc is diaphragm_constraint diaphragmConstraint)
                {
                    typ = e_type.diaphragm;
                    // Uses the XML rotation when given; otherwise it uses the same Quaternion
                    // default as the other constraint types.
                    rotation = diaphragmConstraint.rotation != null ? Rotation.AssignRotation(diaphragmConstraint.rotation, vd) : new Quaternion(0, 0.0, 0.0, 0.0, 1.0, new double[3]);
                    // A diaphragm couples the two in-plane translations and the rotation about the
                    // plane normal. For XY these are x, y and phi_z.
                    switch (diaphragmConstraint.constraint_plane)
                    {
                        case constraint_plane.XY:
                            dictionary = new Dictionary<direction, double>(6)
              {
                {
                  direction.x,
                  1.0
                },
                {
                  direction.y,
                  1.0
                },
                {
                  direction.phi_z,
                  1.0
                }
              };
                            break;
                        case constraint_plane.XZ:
                            dictionary = new Dictionary<direction, double>(6)
              {
                {
                  direction.x,
                  1.0
                },
                {
                  direction.z,
                  1.0
                },
                {
                  direction.phi_y,
                  1.0
                }
              };
                            break;
                        case constraint_plane.YZ:
                            dictionary = new Dictionary<direction, double>(6)
              {
                {
                  direction.y,
                  1.0
                },
                {
                  direction.z,
                  1.0
                },
                {
                  direction.phi_x,
                  1.0
                }
              };
                            break;
                        default:
                            throw new Exception("Unknown constraint_plane: " + diaphragmConstraint.constraint_plane.ToString() + " in nodal_constraint id:" + diaphragmConstraint.id.ToString());
                    }
                    // For XZ and YZ, a quarter-turn Rodrigues rotation is built from a slice of
                    // the current rotation matrix array. XZ uses elements 0 to 2 with -π/2, and YZ
                    // uses elements 3 to 5 with +π/2. XY needs no turn.
                    double[] planeRotation = null;
                    switch (diaphragmConstraint.constraint_plane)
                    {
                        case constraint_plane.XZ:
                            planeRotation = SolverMc.Functions.Rodrigues(SolverMc.Functions.CopyArray(rotation.AssignRotationMatrixArray(false), 0, 2), new double?(-1.5707963267948966));
                            break;
                        case constraint_plane.YZ:
                            planeRotation = SolverMc.Functions.Rodrigues(SolverMc.Functions.CopyArray(rotation.AssignRotationMatrixArray(false), 3, 5), new double?(Math.PI / 2.0));
                            break;
                        case constraint_plane.XY:
                            break;
                        default:
                            throw new Exception("Unknown constraint_plane: " + diaphragmConstraint.constraint_plane.ToString() + " in nodal_constraint id:" + diaphragmConstraint.id.ToString());
                    }
                    double[] rotationMatrix;
                    // If the multiplication succeeds, the plane is expressed as local XY in the
                    // turned frame, so the dictionary is rebuilt as x, y and phi_z. If it fails,
                    // the per-plane dictionary and the original rotation stay.
                    if (planeRotation != null && SolverMc.Functions.TryMatrixMultiplication(rotation.AssignRotationMatrixArray(false), planeRotation, out rotationMatrix))
                    {
                        // The new matrix rotation keeps the original coordinate origin.
                        rotation = new RotationMatrix(0, rotationMatrix, rotation.coordinate_origin);
                        dictionary = new Dictionary<direction, double>(6)
                {
                  {
                    direction.x,
                    1.0
                  },
                  {
                    direction.y,
                    1.0
                  },
                  {
                    direction.phi_z,
                    1.0
                  }
                };
                    }
                    flag = true;
                }
                else if (nc is equal_condition_constraint equalConditionConstraint)
                {
                    typ = e_type.equal_condition;
                    rotation = new Quaternion(0, 0.0, 0.0, 0.0, 1.0, new double[3]);
                    dictionary = new Dictionary<direction, double>();
                    // Each listed direction is added once with weight 1.0; a direction listed
                    // twice throws.
                    foreach (constraint_condition constraintCondition in equalConditionConstraint.constraint_condition)
                    {
                        direction conditionDirection = ConvertDirection(constraintCondition.direction);
                        if (dictionary.ContainsKey(conditionDirection))
                            throw new Exception("Direction " + constraintCondition.direction.ToString() + " is defined multiple times in " + equalConditionConstraint.ToString());
                        dictionary.Add(conditionDirection, 1.0);
                    }
                    flag = true;
                }
                else
                {
                    if (!(nc is rigid_body_constraint rigidBodyConstraint))
                        throw new Exception("Unsupported NodalConstraint " + nc.ToString());
                    typ = e_type.rigid_body;
                    rotation = new Quaternion(0, 0.0, 0.0, 0.0, 1.0, new double[3]);
                    bool warping = false;
                    // A rigid body couples all six degrees of freedom in SHELL models, plus dof_7
                    // in WARPING models; any other model throws.
                    switch (vd.globalStructureSettings.model)
                    {
                        case model_type.SHELL:
                            dictionary = new Dictionary<direction, double>(6)
              {
                {
                  direction.x,
                  1.0
                },
                {
                  direction.y,
                  1.0
                },
                {
                  direction.z,
                  1.0
                },
                {
                  direction.phi_x,
                  1.0
                },
                {
                  direction.phi_y,
                  1.0
                },
                {
                  direction.phi_z,
                  1.0
                }
              };
                            break;
                        case model_type.WARPING:
                            warping = true;
                            dictionary = new Dictionary<direction, double>(6)
              {
                {
                  direction.x,
                  1.0
                },
                {
                  direction.y,
                  1.0
                },
                {
                  direction.z,
                  1.0
                },
                {
                  direction.phi_x,
                  1.0
                },
                {
                  direction.phi_y,
                  1.0
                },
                {
                  direction.phi_z,
                  1.0
                },
                {
                  direction.dof_7,
                  1.0
                }
              };
                            break;
                        default:
                            throw new Exception("Unsupported model " + vd.globalStructureSettings.model.ToString() + " for NodalConstraint " + nc.ToString());
                    }
                    if (rigidBodyConstraint.hinges != null)
                    {
                        uint[] hingeNodes = rigidBodyConstraint.hinges.nodes;
                        uint[] hingeLines = rigidBodyConstraint.hinges.lines;
                        uint[] hingeSurfaces = rigidBodyConstraint.hinges.surfaces;
                        // Releases are built only when at least one hinge list is non-empty. The
                        // warping flag is passed on to CreateReleases.
                        bool hasHinges = (hingeNodes != null && hingeNodes.Length != 0)
                            || (hingeLines != null && hingeLines.Length != 0)
                            || (hingeSurfaces != null && hingeSurfaces.Length != 0);
                        if (hasHinges)
                            tuple1 = new (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>)?(vd.contacts.CreateReleases(true, warping, ConvertUintArrayToList(rigidBodyConstraint.hinges.nodes), ConvertUintArrayToList(rigidBodyConstraint.hinges.lines), ConvertUintArrayToList(rigidBodyConstraint.hinges.surfaces)));
                    }
                    flag = true;
                }
                if (flag)
                {
                    // Throws only when there is no central node and all three id arrays are null;
                    // empty arrays pass this check.
                    if (!nc.central_nodeSpecified && nc.lines == null && nc.nodes == null && nc.surfaces == null)
                        throw new Exception("NodalConstraint id " + nc.id.ToString() + " is empty! Delete it from XML or define!");
                    int constraintId = ConvertUint(nc.id);
                    List<int> nodes = ConvertUintArrayToList(nc.nodes);
                    List<int> lines = ConvertUintArrayToList(nc.lines);
                    List<int> surfaces = ConvertUintArrayToList(nc.surfaces);
                    // The central node is optional and stays null when the XML does not specify
                    // it.
                    int? central_node = nc.central_nodeSpecified ? new int?(ConvertUint(nc.central_node)) : new int?();
                    nodalConstraint = new NodalConstraint(constraintId, ix, typ, dictionary, nodes, lines, surfaces, rotation, central_node, tuple1);
                }
                nodalConstraint.node_on_member = nodeOnMember;
                return flag;
            }

            /// <summary>
            /// Collects the node set in this order: central node, listed nodes, line nodes, then
            /// surface nodes. The HashSet drops duplicates. Released objects add their contact
            /// nodes in place of their own nodes. With more than two nodes, the path is turned to
            /// start at the central node or the node nearest the centroid, then reordered by the
            /// TSP search. The result is then saved.
            /// </summary>
            public void Calculate(Mesh mesh, TaskInfo taskInfo)
            {
                HashSet<int> nodes = new HashSet<int>();
                int key;
                if (this.central_node.HasValue)
                {
                    // A released central node is replaced by the first node of its node contact
                    // (kind 0). central_node is updated as well, so GetSplitForCentralNode pairs
                    // with the contact node.
                    if (this.releases.HasValue && this.releases.Value.nodes.TryGetValue(this.central_node.Value, out key))
                    {
                        int first = mesh.GetContactNodes(0, key).Item2.First<int>();
                        nodes.Add(first);
                        this.central_node = new int?(first);
                    }
                    else
                        nodes.Add(this.central_node.Value);
                }
                List<double> nodeDistancesVector = new List<double>();
                // With releases, each released node is swapped for the first node of its contact;
                // without releases, the nodes are taken unchanged.
                if (this.releases.HasValue)
                {
                    foreach (int node in this.nodes)
                    {
                        int contactId;
                        if (this.releases.Value.nodes.TryGetValue(node, out contactId))
                            nodes.Add(mesh.GetContactNodes(0, contactId).Item2.First<int>());
                        else
                            nodes.Add(node);
                    }
                }
                else
                    nodes.UnionWith(this.nodes);
                // A released line adds all nodes of its line contact (kind 1). Otherwise the
                // line's mesh nodes are added. Lines missing from line_table add nothing and do
                // not throw.
                for (int index = 0; index < this.lines.Count; ++index)
                {
                    if (this.releases.HasValue)
                    {
                        int contactId;
                        if (this.releases.Value.lines.TryGetValue(this.lines[index], out contactId))
                        {
                            nodes.UnionWith(mesh.GetContactNodes(1, contactId).Item2);
                            continue;
                        }
                    }
                    int index1;
                    if (mesh.lin.line_table.TryGetValue(this.lines[index], out index1))
                        nodes.UnionWith(mesh.lin.lines[index1]);
                }
                // A released surface adds its surface contact nodes (kind 2). Otherwise all macro
                // 2D nodes of the surface are added.
                for (int index = 0; index < this.surfaces.Count; ++index)
                {
                    if (this.releases.HasValue)
                    {
                        int contactId;
                        if (this.releases.Value.surfaces.TryGetValue(this.surfaces[index], out contactId))
                        {
                            nodes.UnionWith(mesh.GetContactNodes(2, contactId).Item2);
                            continue;
                        }
                    }
                    nodes.UnionWith(mesh.GetMacro2dNodes(this.surfaces[index]));
                }
                this.nodes_path = nodes.ToList<int>();
                // With two or fewer nodes, the path stays in collection order and no ordering is
                // done.
                if (this.nodes_path.Count > 2)
                {
                    if (!this.central_node.HasValue)
                    {
                        // Without a central node, the path is rotated to start at the node nearest
                        // the centroid. For nodes (0,0,0), (2,0,0) and (1,3,0), the centroid is
                        // (1,1,0). The distances are 1.414, 1.414 and 2, and a tie keeps the
                        // earlier index, so index 0 stays first.
                        double[] center = new double[3];
                        for (int index = 0; index < this.nodes_path.Count; ++index)
                        {
                            double[] coordinates = mesh.GetNodeCoordinate(this.nodes_path[index], true);
                            center[0] = center[0] + coordinates[0];
                            center[1] = center[1] + coordinates[1];
                            center[2] = center[2] + coordinates[2];
                        }
                        center[0] = center[0] / this.nodes_path.Count;
                        center[1] = center[1] / this.nodes_path.Count;
                        center[2] = center[2] / this.nodes_path.Count;
                        double minDistance = double.MaxValue;
                        int nearestIndex = -1;
                        for (int index = 0; index < this.nodes_path.Count; ++index)
                        {
                            double[] coordinates = mesh.GetNodeCoordinate(this.nodes_path[index], true);
                            double distance = SolverMc.Functions.CalcDistance(center, coordinates);
                            if (distance < minDistance)
                            {
                                minDistance = distance;
                                nearestIndex = index;
                            }
                        }
                        // Rotation keeps the cyclic order: [a, b, c, d] with nearest index 2
                        // becomes [c, d, a, b]. Index 0 needs no change.
                        if (nearestIndex > 0)
                        {
                            List<int> intList = this.nodes_path.ToList<int>();
                            this.nodes_path.Clear();
                            this.nodes_path.AddRange(intList.GetRange(nearestIndex, intList.Count - nearestIndex));
                            this.nodes_path.AddRange(intList.GetRange(0, nearestIndex));
                        }
                    }
                    // Distances fill the upper triangle, diagonal included, row by row, so n nodes
                    // give n(n+1)/2 entries. For n = 3 the pairs are (0,0), (0,1), (0,2), (1,1),
                    // (1,2) and (2,2). Only the x and y coordinates go to the TSP search.
                    List<(double, double)> coordinatesPath = new List<(double, double)>(this.nodes_path.Count);
                    for (int index1 = 0; index1 < this.nodes_path.Count; ++index1)
                    {
                        for (int index2 = index1; index2 < this.nodes_path.Count; ++index2)
                            nodeDistancesVector.Add(mesh.CalcDistance(this.nodes_path[index1], this.nodes_path[index2], true, null));
                        double[] coordinates = mesh.GetNodeCoordinate(this.nodes_path[index1], true);
                        coordinatesPath.Add((coordinates[0], coordinates[1]));
                    }
                    bool flag = true;
                    List<int> order;
                    // flag is true, so the order is accepted only if it has exactly as many
                    // entries as the path. Otherwise the path keeps its earlier order. Order
                    // entries are indexes into the current path.
                    if (new TSP().Try_TSP_ACO(taskInfo, coordinatesPath, nodeDistancesVector, out order, true, new int?(), flag, true) && (flag && order.Count == this.nodes_path.Count || !flag && order.Count == this.nodes.Count + 1))
                    {
                        int[] array = this.nodes_path.ToArray();
                        this.nodes_path.Clear();
                        for (int index = 0; index < order.Count; ++index)
                            this.nodes_path.Add(array[order[index]]);
                    }
                }
                // SaveToFile either returns true or throws, so calculated becomes true whenever
                // Calculate finishes.
                this.calculated = this.SaveToFile(taskInfo);
            }

            /// <summary>
            /// With a central node, returns one two-node constraint per other path node. Each has a
            /// negated id, ix and central node in its path, no releases, and shares the original's
            /// node, line and surface lists. Without a central node, returns a list holding this
            /// instance itself.
            /// </summary>
            public List<NodalConstraint> GetSplitForCentralNode()
            {
                List<NodalConstraint> nodalConstraintList = new List<NodalConstraint>();
                if (this.central_node.HasValue)
                {
                    List<int> list = this.nodes_path.ToList<int>();
                    list.RemoveAll(x => x == this.central_node.Value);
                    foreach (int node in list)
                    {
                        NodalConstraint nodalConstraint = new NodalConstraint(-this.id, -this.ix, this.typ, this.vazby, this.nodes, this.lines, this.surfaces, this.rotation, this.central_node, new (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>)?());
                        nodalConstraint.nodes_path = new List<int>(2)
            {
              -this.central_node.Value,
              node
            };
                        nodalConstraintList.Add(nodalConstraint);
                    }
                }
                else
                    nodalConstraintList.Add(this);
                return nodalConstraintList;
            }

            /// <summary>
            /// Writes the id and path as JSON with version 1 to name + ".NoCo" + id in the working
            /// folder, using UTF-16 (Encoding.Unicode). Any write error is rethrown with the path,
            /// so the method never returns false.
            /// </summary>
            public bool SaveToFile(TaskInfo ti)
            {
                bool flag = false;
                string path = Path.Combine(ti.WorkingFolder, ti.name + ".NoCo" + this.id.ToString());
                try
                {
                    JObject jobject = new JObject(new object[]
                    {
            new JProperty("version", (object) 1),
            new JProperty("id", (object) this.id),
            new JProperty("nodes", (object) this.nodes_path)
                    });
                    File.WriteAllText(path, jobject.ToString(), System.Text.Encoding.Unicode);
                    flag = true;
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to write result of NodalConstraint to file " + path, ex);
                }
                return flag;
            }

            /// <summary>
            /// Returns false when no analysis info is found or when the file has no version key.
            /// Throws when the file is missing, the version is not 1, the id differs, or the node
            /// list is null.
            /// </summary>
            public bool LoadFromFile(string name, string rootWorkingFolder)
            {
                bool loaded = false;
                AnInfo anInfo;
                if (AnInfo.TryLoadAnInfo(rootWorkingFolder, SolverMc.AnalysesInfo.e_type.NodalConstraints, name, new int?(this.id), out anInfo, false))
                {
                    string path = Path.Combine(anInfo.folder, name + "." + SolverMc.Manager.Files.NodalConstraint.GetResultExt(this.id));
                    if (File.Exists(path))
                    {
                        JObject jobject = JObject.Parse(File.ReadAllText(path, System.Text.Encoding.Unicode));
                        if (jobject.ContainsKey("version"))
                        {
                            int num = (int)jobject["version"];
                            if (num == 1)
                            {
                                int fileId = (int)jobject["id"];
                                if (fileId != this.id)
                                    throw new Exception("File contains definition of Nodal Constraint id=" + fileId.ToString() + " instead of id=" + this.id.ToString() + " (in " + path + ")");
                                List<int> objList = (List<int>)jobject["nodes"].ToObject(typeof(List<int>));
                                if (objList == null)
                                    throw new Exception("File contains null nodes of Nodal Constraint id=" + this.id.ToString() + " (in " + path + ")");
                                this.nodes_path = objList;
                                // When a central node exists, the first stored node is taken as
                                // the central node.
                                if (this.central_node.HasValue)
                                    this.central_node = new int?(objList[0]);
                                this.calculated = true;
                                loaded = true;
                            }
                            else
                                throw new Exception("Unsupported version \"" + num.ToString() + "\" of the file " + path);
                        }
                    }
                    else
                        throw new Exception("Missing result file " + path);
                }
                return loaded;
            }

            /// <summary>
            /// Builds an equal-condition constraint on dof_7 only, with id and ix 0. nodes_path is
            /// the same list object as nodes, used as given without mesh lookup or ordering.
            /// </summary>
            public static NodalConstraint CreateFromWarpingConnection(List<int> nodes)
            {
                NodalConstraint nodalConstraint = new NodalConstraint(0, 0, NodalConstraint.e_type.equal_condition, new Dictionary<direction, double>(1)
      {
        {
          direction.dof_7,
          1.0
        }
      }, nodes, null, null, null, new int?(), new (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>)?());
                nodalConstraint.nodes_path = nodalConstraint.nodes;
                return nodalConstraint;
            }
        }

        [Serializable]
        public partial class Supports
        {
            private int? memberTrussSubsoil;
        }
    }
}
