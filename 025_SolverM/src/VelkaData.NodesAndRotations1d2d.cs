/*
 * Builds the solver's in-memory node set and its rotation definitions from the parsed input model.
 * Nodes keeps two structures in step: the `node` list, and the `nodeIds` dictionary that maps each
 * node id to its position in that list. Every add method appends to both, and DeleteNodes rebuilds
 * the dictionary after filtering. New ids and positions are derived as the current maxima plus
 * one. The rotation classes turn each kind of input rotation into a small object holding plain
 * numbers, direction values and point coordinates: member rotations (Rotation_base and its
 * subclasses), 2D axis rotations (Rotation2d) and the solid axis order (Rotation3d).
 */
using Newtonsoft.Json;
using Serilog;
using SolverM;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Nodes
        {
            /// <summary>
            /// Reads the structure's nodes in input order, so each node's ix is its index in the
            /// input array. A model with no nodes is accepted unless a mesh-generation or analysis
            /// task is present; in that case it throws. Otherwise the collection stays empty. The
            /// whole array is passed to each Node so that duplicate nodes can look up their
            /// original.
            /// </summary>
            public Nodes(ref solver_input SI, ref VelkaData VD)
            {
                // The first test catches a missing structure or node array. The second catches an
                // empty array, because a null `Count()` comparison evaluates to false.
                if (SI.structure?.nodes == null || SI.structure?.nodes?.Count() < 1)
                {
                    if (SI.tasks.Any(x => x is task_mesh_generation || x is task_analysis))
                    {
                        throw new Exception("Solver does not support model without at least one node.");
                    }
                }
                else
                {
                    for (int i = SI.structure.nodes.Count(), ix = 0; ix < i; ix++)
                    {
                        this.AddNode(new Node(SI.structure.nodes, ref SI.structure.nodes[ix], ix));
                    }
                } 
            }
            /// <summary>
            /// Builds a plane node set from x/y input. Each entry's array position becomes its ix,
            /// so this constructor gives two-element coordinates.
            /// </summary>
            public Nodes(node_xy[] xy)
            {
                for (int i = xy.Count(), ix = 0; ix < i; ix++)
                {
                    this.AddNode(new Node(xy[ix], ix));
                }
            }
            /// <summary>
            /// Builds the node set of a section geometry, with positions taken from the order of
            /// SG.nodes.
            /// </summary>
            public Nodes(ref member_section_geometry SG)
            {
                for (int i = SG.nodes.Count(), ix = 0; ix < i; ix++)
                {
                    this.AddNode(new Node(SG.nodes[ix], ix));
                }
            }
            /// <summary>
            /// Same as the structure constructor, but for a bare node array. Duplicate nodes are
            /// resolved against this same array.
            /// </summary>
            public Nodes(node_base[] node)
            {
                for (int i = node.Count(), ix = 0; ix < i; ix++)
                {
                    this.AddNode(new Node(node, ref node[ix], ix));
                }
            }
            /// <summary>
            /// Rotates the first two coordinates of every node by alfa radians. The work is done
            /// per node in Node.Transform2D.
            /// </summary>
            public void Transform2D(double alfa)
            {
                double sin = Math.Sin(alfa);
                double cos = Math.Cos(alfa);
                foreach (var group3d in node)
                {
                    group3d.Transform2D(alfa);
                }
            }
            /// <summary>
            /// Shifts the first two coordinates of every node by (d1, d2).
            /// </summary>
            public void Transform2D(double d1, double d2)
            {
                foreach (var group3d in node)
                {
                    group3d.Transform2D(d1, d2);
                }
            }

            /// <summary>
            /// Pairs nodes by list position, not by id. secondNodes must therefore hold at least as
            /// many nodes, in matching order, or indexing throws.
            /// </summary>
            public void Interpolate(Nodes secondNodes, double ratio)
            {
                for (int i = 0; i < node.Count; i++)
                {
                    node[i].Interpolate(secondNodes.node[i].coordinate, ratio);
                }
            }
            /// <summary>
            /// Returns the ids in the dictionary's enumeration order, which is not guaranteed to be
            /// sorted.
            /// </summary>
            public List<int> GetNodesIds()
            {
                return this.nodeIds.Keys.ToList();
            }
            /// <summary>
            /// Maps a node id to its list position and throws with the id in the message when the
            /// id is unknown.
            /// </summary>
            private int IdToIxNode(int i)
            {
                int a;
                if (nodeIds.TryGetValue(i, out a))
                {
                    return a;
                }
                else
                {
                    throw new Exception("Node with ID=\"" + i.ToString() + "\" was not found!");
                }
            }
            /// <summary>
            /// Looks up the position through nodeIds and then indexes the list. This is only
            /// correct while the dictionary values match the current list positions.
            /// </summary>
            public Node GetNodeById(int i)
            {
                int a;
                if (nodeIds.TryGetValue(i, out a))
                {
                    return this.node[a];
                }
                else
                {
                    throw new Exception("Node with ID=\"" + i.ToString() + "\" was not found!");
                }
            }
            /// <summary>
            /// Appends the node and registers its id. Dictionary.Add throws ArgumentException when
            /// the id is already present, so ids must be unique within the collection.
            /// </summary>
            public void AddNode(Node n)
            {
                this.node.Add(n);
                this.nodeIds.Add(n.id, n.ix);
            }
            /// <summary>
            /// Creates a 3D node with the next free id and position and returns the new id. Both
            /// values are read from VD.nodes, not from this instance. Example: ids {1, 2, 5} at
            /// positions {0, 1, 2} give id 6 at position 3. On an empty set the node gets id 1 at
            /// position 0.
            /// </summary>
            public int AddNode(ref VelkaData VD, point_3d point)
            {
                int newNodeId = 1;
                int newNodeIx = 0;
                if (VD.nodes.nodeIds.Count > 0)
                {
                    newNodeId = VD.nodes.nodeIds.Keys.Max() + 1;
                    newNodeIx = VD.nodes.nodeIds.Values.Max() + 1;
                }

                node.Add(new Node(newNodeId, newNodeIx, point));
                this.nodeIds.Add(newNodeId, newNodeIx);

                return newNodeId;
            }

            /// <summary>
            /// Same id and position scheme, but the values come from the section geometry's node
            /// set. Only point.y and point.z are kept, so the node has a two-element coordinate.
            /// </summary>
            public int AddNode(Section_geometry VDSG, point_3d point)
            {
                int newNodeId = 1;
                int newNodeIx = 0;
                if (VDSG.nodes.nodeIds.Count > 0)
                {
                    newNodeId = VDSG.nodes.nodeIds.Keys.Max() + 1;
                    newNodeIx = VDSG.nodes.nodeIds.Values.Max() + 1;
                }

                node.Add(new Node(newNodeId, newNodeIx, point.y, point.z));
                nodeIds.Add(newNodeId, newNodeIx);

                return newNodeId;
            }

            /// <summary>
            /// Adds a node at a control point's x, y and z and also lists its id in
            /// nodeDiscardedFromMesh. The id and position are derived from VD.nodes as in the other
            /// add methods.
            /// </summary>
            public int AddNodeAndDiscardedFromMesh(ref VelkaData VD, control_point_nurbs point)
            {
                int newNodeId = 1;
                int newNodeIx = 0;
                if (VD.nodes.nodeIds.Count > 0)
                {
                    newNodeId = VD.nodes.nodeIds.Keys.Max() + 1;
                    newNodeIx = VD.nodes.nodeIds.Values.Max() + 1;
                }

                node.Add(new Node(newNodeId, newNodeIx, point.x, point.y, point.z));
                this.nodeIds.Add(newNodeId, newNodeIx);
                this.nodeDiscardedFromMesh.Add(newNodeId);

                return newNodeId;
            }

            /// <summary>
            /// Adds a ghost node that has no coordinates. When defId is given it replaces the
            /// derived id, but the position is still the derived one; a defId that is already in
            /// use makes Dictionary.Add throw.
            /// </summary>
            public int AddNode(ref VelkaData VD, int? defId = null)
            {
                int newNodeId = 1;
                int newNodeIx = 0;
                if (VD.nodes.nodeIds.Count > 0)
                {
                    newNodeId = VD.nodes.nodeIds.Keys.Max() + 1;
                    newNodeIx = VD.nodes.nodeIds.Values.Max() + 1;
                }
                if (defId != null)
                {
                    newNodeId = (int)defId;
                }

                this.node.Add(new Node(newNodeId, newNodeIx));
                nodeIds.Add(newNodeId, newNodeIx);

                return newNodeId;
            }

            /// <summary>
            /// Adds a ghost node with the next id and returns the Node object instead of its id.
            /// </summary>
            public Node AddAndGetNode(ref VelkaData VD)
            {
                // This local shadows the `node` list field, which is why the list is reached
                // through `this.node` below.
                Node node = null;
                int newNodeId = 1;
                int newNodeIx = 0;
                if (VD.nodes.nodeIds.Count > 0)
                {
                    newNodeId = VD.nodes.nodeIds.Keys.Max() + 1;
                    newNodeIx = VD.nodes.nodeIds.Values.Max() + 1;
                }
                node = new Node(newNodeId, newNodeIx);

                this.node.Add(node);
                nodeIds.Add(newNodeId, newNodeIx);
                return node;
            }

            /// <summary>
            /// Removes every node whose id appears in nodesIds; ids that match no node are ignored.
            /// The dictionary is then rebuilt so that each remaining id maps to its new list
            /// position. The Node objects keep the ix they were built with; only the dictionary
            /// holds the new positions. Example: removing id 2 from ids {1, 2, 3} maps 1→0 and 3→1.
            /// </summary>
            public void DeleteNodes(List<int> nodesIds)
            {
                // Contains on a List is a linear scan, so the cost grows with nodes × removed ids.
                this.node = this.node.Where(x => !nodesIds.Contains(x.id)).ToList();
                this.nodeIds = new Dictionary<int, int>();
                for (int i = this.node.Count, c = 0; c < i; c++)
                {
                    this.nodeIds.Add(this.node[c].id, c);
                }
                // Except also drops repeated entries, because it yields distinct values.
                this.nodeDiscardedFromMesh = this.nodeDiscardedFromMesh.Except(nodesIds).ToList();
            }
        }
        /// <summary>
        /// A single node. It holds its id, its position at creation time, an optional reference to
        /// an original node, and a coordinate array whose length depends on the constructor used.
        /// </summary>
        [Serializable]
        public class Node
        {
            public int id { get; private set; }
            public int ix { get; private set; }
            /// <summary>
            /// Set only for duplicate nodes, to the id of the original whose coordinates were
            /// copied; null otherwise.
            /// </summary>
            public int? duplicate { get; private set; }
            /// <summary>
            /// Holds three entries for 3D constructors and two for plane constructors. The ghost
            /// constructor sets it to null.
            /// </summary>
            public double[] coordinate { get; private set; } = new double[3];
            /// <summary>
            /// True only for nodes made by the (id, ix) constructor. Such nodes have no
            /// coordinates, so Transform2D or Interpolate on them throws NullReferenceException.
            /// </summary>
            public bool ghost { get; private set; } = false;

            /// <summary>
            /// Builds a node from input, taking its coordinates either from itself or, for a
            /// duplicate node, from its original.
            /// </summary>
            public Node(node_base[] SI_nodes, ref node_base SI_Node, int index)
            {
                // checked makes the cast throw OverflowException when the input id does not fit
                // into an int, instead of wrapping.
                id = checked((int)SI_Node.id);
                ix = index;
                normal_node node;
                if (SI_Node is normal_node)
                    node = (normal_node)SI_Node;
                else if (SI_Node is duplicate_node)
                {
                    // A duplicate takes the coordinates of the node whose id equals
                    // dupNode.original.
                    var dupNode = (duplicate_node)SI_Node;
                    // FindIndex returns -1 when no id matches, and that case throws below.
                    int origIx = Array.FindIndex(SI_nodes, x => x.id == dupNode.original);
                    if (origIx < 0 || origIx > SI_nodes.Length)
                        throw new Exception("Duplicate Node id: \"" + dupNode.id + "\" refers to the original node id: \"" + dupNode.original + "\" that is not specified in mesh.");
                    // The original must itself be a normal_node, otherwise this cast throws
                    // InvalidCastException.
                    node = (normal_node)SI_nodes[origIx];
                    this.duplicate = (int)node.id;
                }
                else
                    throw new Exception("Unknown Node: \"" + SI_Node + "\".");

                this.coordinate[0] = node.x;
                this.coordinate[1] = node.y;
                this.coordinate[2] = node.z;
            }
            /// <summary>
            /// Copies x, y and z of a 3D point into a three-element coordinate.
            /// </summary>
            public Node(int id, int ix, point_3d node)
            {
                this.id = id;
                this.ix = ix;
                this.coordinate[0] = node.x;
                this.coordinate[1] = node.y;
                this.coordinate[2] = node.z;
            }
            public Node(int id, int ix, double x, double y, double z)
            {
                this.id = id;
                this.ix = ix;
                this.coordinate[0] = x;
                this.coordinate[1] = y;
                this.coordinate[2] = z;
            }
            /// <summary>
            /// Plane node in the y/z plane: coordinate[0] holds y and coordinate[1] holds z.
            /// </summary>
            public Node(node_yz SI_Node, int index)
            {
                this.id = checked((int)SI_Node.id);
                this.ix = index;
                this.coordinate = new double[2];
                this.coordinate[0] = SI_Node.y;
                this.coordinate[1] = SI_Node.z;
            }
            /// <summary>
            /// Plane node in the x/y plane: coordinate[0] holds x and coordinate[1] holds y.
            /// </summary>
            public Node(node_xy SI_Node, int index)
            {
                this.id = checked((int)SI_Node.id);
                this.ix = index;
                this.coordinate = new double[2];
                this.coordinate[0] = SI_Node.x;
                this.coordinate[1] = SI_Node.y;
            }
            /// <summary>
            /// Replaces the three-element default with a two-element (y, z) array.
            /// </summary>
            public Node(int id, int ix, double y, double z)
            {
                this.id = id;
                this.ix = ix;
                this.coordinate = new double[2];
                this.coordinate[0] = y;
                this.coordinate[1] = z;
            }
            /// <summary>
            /// Replaces the coordinate array with the one SolverMc.Functions.LinearInterpolation
            /// returns for these coordinates, secondValues and distance.
            /// </summary>
            public void Interpolate(double[] secondValues, double distance)
            {
                this.coordinate = SolverMc.Functions.LinearInterpolation(this.coordinate, secondValues, distance);
            }

            /// <summary>
            /// Ghost node: it has an id and position but no coordinate array.
            /// </summary>
            public Node(int id, int ix)
            {
                this.id = id;
                this.ix = ix;
                this.ghost = true;
                this.coordinate = null;
            }

            public int GetId()
            {
                return this.id;
            }
            /// <summary>
            /// Rotates the first two coordinates counterclockwise by alfa radians; a third
            /// coordinate, if present, is unchanged. Example: alfa = π/2 turns (1, 0) into (0, 1).
            /// </summary>
            public void Transform2D(double alfa)
            {
                double cos = Math.Cos(alfa);
                double sin = Math.Sin(alfa);

                // Both results are computed from the old values before either is stored. Writing
                // coordinate[0] first would corrupt the second formula.
                double y = cos * this.coordinate[0] - sin * this.coordinate[1];
                double z = sin * this.coordinate[0] + cos * this.coordinate[1];

                this.coordinate[0] = y;
                this.coordinate[1] = z;
            }
            /// <summary>
            /// Translates the first two coordinates by d1 and d2.
            /// </summary>
            public void Transform2D(double d1, double d2)
            {
                this.coordinate[0] = this.coordinate[0] + d1;
                this.coordinate[1] = this.coordinate[1] + d2;
            }
        }
        /// <summary>
        /// Common base for member rotations. It carries an optional extra rotation that
        /// AddAdditionalRotation applies on top of a computed matrix.
        /// </summary>
        [Serializable]
        public class Rotation_base
        {
            public Rotation additional_rotation;

            public Rotation_base() { }
            /// <summary>
            /// Accepts at most one rotation definition and converts it to the matching subclass.
            /// More than one throws; none returns null. The checks run in a fixed order: angle,
            /// angle around axis, help node, object id, direction vectors, z-axis vector, then the
            /// general rotation, which goes through Rotation.AssignRotation with vd.
            /// </summary>
            public static Rotation_base AssignRotation(VelkaData vd, rotation_angle ra = null, rotation_angle_around_axis raa = null, rotation_help_node rn = null, int? id_object = null, line_axes_direction_vectors v = null, vector_3d za = null, rotation_base rm = null)
            {
                Rotation_base result = null;
                // Counts how many of the seven optional definitions are present.
                int i = 0;
                if (ra != null)
                {
                    i++;
                }
                if (raa != null)
                {
                    i++;
                }
                if (rn != null)
                {
                    i++;
                }
                if (id_object != null)
                {
                    i++;
                }
                if (v != null)
                {
                    i++;
                }
                if (za != null)
                {
                    i++;
                }
                if (rm != null)
                {
                    i++;
                }
                if (i > 1)
                {
                    throw new Exception("Wrong input rotation. Rotation are definited two or more rotations for one element.\"");
                }


                if (ra != null)
                {
                    result = new RotationByAngle(ra.angle);
                }
                else if (raa != null)
                {
                    result = new RotationByAngleAroundAxis(raa);
                }
                else if (rn != null)
                {
                    result = new RotationByNode(rn);
                }
                else if (id_object != null)
                {
                    result = new RotationByIdObject((int)id_object);
                }
                else if (v != null)
                {
                    result = new RotationByVectors(v);
                }
                else if (za != null)
                {
                    // A lone z-axis vector becomes RotationByVectors with axis z, angle 0 and no
                    // end vector.
                    result = new RotationByVectors(za);
                }
                else if (rm != null)
                {
                    result = Rotation.AssignRotation(rm, vd);
                }

                return result;
            }
            /// <summary>
            /// Returns the input matrix with the extra rotation applied when one is set. A null
            /// input throws. Without an extra rotation the result is what CopyArray returns for the
            /// input.
            /// </summary>
            public double[] AddAdditionalRotation(double[] arrayOrg)
            {
                if (arrayOrg == null)
                {
                    throw new Exception("Problem in rotation matrix calculation, input rotation matrix = NULL.");
                }
                double[] arrayIn = SolverMc.Functions.CopyArray(arrayOrg);
                if (additional_rotation != null)
                {
                    // The extra rotation's matrix is the left operand and the input the right one.
                    // The product replaces the copy, and a failed multiplication throws.
                    if (!SolverMc.Functions.TryMatrixMultiplication(additional_rotation.AssignRotationMatrixArray(false), arrayOrg, out arrayIn))
                    {
                        throw new Exception("Problem in rotation matrix calculation.");
                    }
                }

                return arrayIn;
            }

        }
        /// <summary>
        /// A rotation that carries only an extra rotation and no definition of its own.
        /// </summary>
        [Serializable]
        public class RotationAdditionOnly : Rotation_base
        {
            public RotationAdditionOnly(Rotation rotation)
            {
                this.additional_rotation = rotation;
            }
        }
        /// <summary>
        /// Common type for the member rotation kinds below. It adds no members.
        /// </summary>
        [Serializable]
        public class Rotation1d : Rotation_base
        {
        }
        /// <summary>
        /// Rotation given by a help point and the axis that should point toward it. Coordinates
        /// left unspecified in input stay 0.
        /// </summary>
        [Serializable]
        public class RotationByNode : Rotation1d
        {
            public direction axis { get; private set; }
            public double[] coordinates { get; private set; } = new double[3];
            public double? rotation_angle { get; private set; }
            public RotationByNode(rotation_help_node r)
            {
                this.axis = ConvertDirection(r.axis);
                if (r.xSpecified)
                {
                    coordinates[0] = r.x;
                }
                if (r.ySpecified)
                {
                    coordinates[1] = r.y;
                }
                if (r.zSpecified)
                {
                    coordinates[2] = r.z;
                }
                // The angle is kept only when its magnitude exceeds 1e-20. Zero or a missing angle
                // leaves rotation_angle null.
                if (r.rotation_angleSpecified && Math.Abs(r.rotation_angle) > 1e-20)
                {
                    rotation_angle = r.rotation_angle;
                }
            }
            /// <summary>
            /// Same point handling for a line-connection help node. This input kind carries no
            /// angle, so rotation_angle stays null.
            /// </summary>
            public RotationByNode(line_connection_rotation_help_node r)
            {
                this.axis = ConvertDirection(r.axis);
                if (r.xSpecified)
                {
                    coordinates[0] = r.x;
                }
                if (r.ySpecified)
                {
                    coordinates[1] = r.y;
                }
                if (r.zSpecified)
                {
                    coordinates[2] = r.z;
                }
            }
            /// <summary>
            /// Builds the help point from a vector, with the axis fixed to z. Each specified
            /// component is multiplied by 1e+9, and unspecified ones stay 0.
            /// </summary>
            public RotationByNode(vector_3d r)
            {
                this.axis = direction.z;
                if (r.xSpecified)
                {
                    coordinates[0] = r.x * 1e+9;
                }
                if (r.ySpecified)
                {
                    coordinates[1] = r.y * 1e+9;
                }
                if (r.zSpecified)
                {
                    coordinates[2] = r.z * 1e+9;
                }
            }
        }
        /// <summary>
        /// Rotation given only by an angle value.
        /// </summary>
        [Serializable]
        public class RotationByAngle : Rotation1d
        {
            public double angle { get; private set; }
            public RotationByAngle(double r) : base()
            {
                angle = r;
            }
        }
        /// <summary>
        /// Rotation by an angle about a named axis.
        /// </summary>
        [Serializable]
        public class RotationByAngleAroundAxis : Rotation1d
        {
            public direction? around_axis { get; private set; }
            public double angle { get; private set; }
            public RotationByAngleAroundAxis(rotation_angle_around_axis ra) : base()
            {
                around_axis = ConvertDirection(ra.axis);
                angle = ra.angle;
            }
        }
        /// <summary>
        /// Rotation defined by reference to another object's id.
        /// </summary>
        [Serializable]
        public class RotationByIdObject : Rotation1d
        {
            public int id_object { get; private set; }
            public RotationByIdObject(int r)
            {
                id_object = r;
            }
        }
        /// <summary>
        /// Rotation from a start and an end direction vector, plus an axis and an angle.
        /// </summary>
        [Serializable]
        public class RotationByVectors : Rotation1d
        {
            public direction axis { get; private set; }
            public double angle { get; private set; }
            public double[] start_vector { get; private set; }
            public double[] end_vector { get; private set; }
            /// <summary>
            /// The angle comes from the input's x_rotation.
            /// </summary>
            public RotationByVectors(line_axes_direction_vectors v) : base()
            {
                this.axis = ConvertDirection(v.axis);
                this.angle = v.x_rotation;
                this.start_vector = ConvertVector(v.start_vector);
                this.end_vector = ConvertVector(v.end_vector);
            }
            /// <summary>
            /// Single-vector form: axis z, angle 0 and a null end vector. Consumers must handle the
            /// missing end_vector.
            /// </summary>
            public RotationByVectors(vector_3d v) : base()
            {
                this.axis = direction.z;
                this.angle = 0.0;
                this.start_vector = ConvertVector(v);
                this.end_vector = null;
            }
        }




        /// <summary>
        /// Base for 2D axis rotations. It holds the optional additional rotation angle, and its
        /// nested subclasses each store one input rotation kind.
        /// </summary>
        [Serializable]
        public class Rotation2d
        {
            public Rotation2d(double? additional_rotation)
            {
                this.additional_rotation = additional_rotation;
            }
            /// <summary>
            /// additional_rotation stays null unless the input marks it as specified.
            /// </summary>
            public Rotation2d(axes_rotation_base rb)
            {
                if (rb.additional_rotationSpecified)
                {
                    this.additional_rotation = rb.additional_rotation;
                }
            }
            public double? additional_rotation { get; private set; }
            /// <summary>
            /// Picks the nested subclass by the runtime type of the input rotation. A null input
            /// returns null, and an unrecognised type throws with the type name. The fully
            /// qualified SolverMi.XML names separate the input types from the nested classes of the
            /// same name.
            /// </summary>
            public static Rotation2d ConvertRotation(axes_rotation_base rotation, VelkaData VD)
            {
                Rotation2d result = null;
                if (rotation != null)
                {
                    if (rotation is axis_rotation_angle)
                    {
                        result = new RotationByAngle((axis_rotation_angle)rotation);
                    }
                    else if (rotation is axis_rotation_to_point)
                    {
                        result = new RotationByNode((axis_rotation_to_point)rotation);
                    }
                    else if (rotation is axis_rotation_parallel_to_lines)
                    {
                        result = new RotationParallelTolines((axis_rotation_parallel_to_lines)rotation);
                    }
                    else if (rotation is axis_rotation_parallel_to_coordinate_system)
                    {
                        result = new RotationParallelToCoordinateSystem((axis_rotation_parallel_to_coordinate_system)rotation, VD);
                    }
                    else if (rotation is SolverMi.XML.axes_rotation_parallel_to_surface)
                    {
                        result = new axes_rotation_parallel_to_surface((SolverMi.XML.axes_rotation_parallel_to_surface)rotation);
                    }
                    else if (rotation is SolverMi.XML.axes_rotation_nonparallel_to_line)
                    {
                        result = new axes_rotation_nonparallel_to_line((SolverMi.XML.axes_rotation_nonparallel_to_line)rotation);
                    }
                    else if (rotation is SolverMi.XML.axes_rotation_to_vector_in_plane)
                    {
                        result = new axes_rotation_to_vector_in_plane((SolverMi.XML.axes_rotation_to_vector_in_plane)rotation);
                    }
                    else if (rotation is SolverMi.XML.axes_rotation_to_vector_in_plane_defined_by_point)
                    {
                        result = new axes_rotation_to_vector_in_plane_defined_by_point((SolverMi.XML.axes_rotation_to_vector_in_plane_defined_by_point)rotation);
                    }
                    else if (rotation is SolverMi.XML.axes_rotation_to_vector_in_plane_normal_to_line)
                    {
                        result = new axes_rotation_to_vector_in_plane_normal_to_line((SolverMi.XML.axes_rotation_to_vector_in_plane_normal_to_line)rotation);
                    }
                    else
                        throw new Exception("Unknown rotation type : \"" + rotation.GetType().ToString() + "\".");
                }
                return result;
            }


            [Serializable]
            public class RotationByAngle : Rotation2d
            {
                public RotationByAngle(axis_rotation_angle r) : base(r)
                {
                    this.angle = r.angle;
                }
                public double angle { get; private set; }
            }

            [Serializable]
            public class RotationByNode : Rotation2d
            {
                /// <summary>
                /// Stores the axis and two input points. Any coordinate not marked as specified
                /// stays 0.
                /// </summary>
                public RotationByNode(axis_rotation_to_point r) : base(r)
                {
                    this.coordinate_1 = new double[3];
                    this.coordinate_2 = new double[3];
                    this.axis = ConvertDirection(r.axis);
                    if (r.point_1.xSpecified)
                    {
                        this.coordinate_1[0] = r.point_1.x;
                    }
                    if (r.point_1.ySpecified)
                    {
                        this.coordinate_1[1] = r.point_1.y;
                    }
                    if (r.point_1.zSpecified)
                    {
                        this.coordinate_1[2] = r.point_1.z;
                    }
                    if (r.point_2.xSpecified)
                    {
                        this.coordinate_2[0] = r.point_2.x;
                    }
                    if (r.point_2.ySpecified)
                    {
                        this.coordinate_2[1] = r.point_2.y;
                    }
                    if (r.point_2.zSpecified)
                    {
                        this.coordinate_2[2] = r.point_2.z;
                    }
                }
                public direction axis { get; private set; }
                public double[] coordinate_1 { get; private set; } = new double[3];
                public double[] coordinate_2 { get; private set; } = new double[3];
            }
            [Serializable]
            public class RotationParallelTolines : Rotation2d
            {
                /// <summary>
                /// Copies the referenced line ids with a checked cast, which throws
                /// OverflowException for ids outside the int range. An empty line list gives an
                /// empty array.
                /// </summary>
                public RotationParallelTolines(axis_rotation_parallel_to_lines r) : base(r)
                {
                    this.axis = ConvertDirection(r.axis);
                    int i = r.lines.Count();
                    this.line = new int[i];
                    for (int ix = 0; ix < i; ix++)
                    {
                        this.line[ix] = checked((int)r.lines[ix]);
                    }
                }
                public direction axis { get; private set; }
                public int[] line { get; private set; }
            }
            [Serializable]
            public class RotationParallelToCoordinateSystem : Rotation2d
            {
                /// <summary>
                /// Turns a coordinate system into two points on a line. coordinate_1 is the system
                /// origin, and coordinate_2 is that origin plus the result of MatrixTransXVector
                /// for the system's matrix and the unit x vector. Example: origin (2, 0, 0) and a
                /// result of (0, 1, 0) give coordinate_2 = (2, 1, 0).
                /// </summary>
                public RotationParallelToCoordinateSystem(axis_rotation_parallel_to_coordinate_system r, VelkaData VD) : base(r)
                {
                    this.coordinate_1 = new double[3];
                    this.coordinate_2 = new double[3];
                    Rotation rm = Rotation.AssignRotation(r.rotation, VD);
                    // This replaces the array allocated above with the origin array from rm.
                    this.coordinate_1 = rm.coordinate_origin;
                    double[] vector = new double[] { 1, 0, 0 };
                    double[] newDirection = SolverMc.Functions.MatrixTransXVector(rm.AssignRotationMatrixArray(false), vector);
                    // The loop length follows the origin array, so newDirection must have at least
                    // as many entries.
                    for (int i = 0; i < this.coordinate_1.Length; i++)
                    {
                        this.coordinate_2[i] = this.coordinate_1[i] + newDirection[i];
                    }
                }

                public double[] coordinate_1 { get; private set; } = new double[3];
                public double[] coordinate_2 { get; private set; } = new double[3];
            }
            [Serializable]
            public class axes_rotation_parallel_to_surface : Rotation2d
            {
                /// <summary>
                /// Stores the axis and the vector converted from the input.
                /// </summary>
                public axes_rotation_parallel_to_surface(SolverMi.XML.axes_rotation_parallel_to_surface r) : base(r)
                {
                    this.axis = ConvertDirection(r.axis);
                    this.vector = ConvertVector(r.vector);
                }
                public direction axis { get; private set; }
                public double[] vector { get; private set; } = new double[3];
            }
            [Serializable]
            public class axes_rotation_nonparallel_to_line : Rotation2d
            {
                /// <summary>
                /// Stores the axis, the acute_angle flag and two points. Coordinates not marked as
                /// specified stay 0.
                /// </summary>
                public axes_rotation_nonparallel_to_line(SolverMi.XML.axes_rotation_nonparallel_to_line r) : base(r)
                {
                    this.coordinate_1 = new double[3];
                    this.coordinate_2 = new double[3];
                    this.axis = ConvertDirection(r.axis);
                    this.acute_angle = r.acute_angle;
                    if (r.point_1.xSpecified)
                    {
                        this.coordinate_1[0] = r.point_1.x;
                    }
                    if (r.point_1.ySpecified)
                    {
                        this.coordinate_1[1] = r.point_1.y;
                    }
                    if (r.point_1.zSpecified)
                    {
                        this.coordinate_1[2] = r.point_1.z;
                    }
                    if (r.point_2.xSpecified)
                    {
                        this.coordinate_2[0] = r.point_2.x;
                    }
                    if (r.point_2.ySpecified)
                    {
                        this.coordinate_2[1] = r.point_2.y;
                    }
                    if (r.point_2.zSpecified)
                    {
                        this.coordinate_2[2] = r.point_2.z;
                    }
                }
                public direction axis { get; private set; }
                public bool acute_angle;
                public double[] coordinate_1 { get; private set; } = new double[3];
                public double[] coordinate_2 { get; private set; } = new double[3];
            }
            [Serializable]
            public class axes_rotation_to_vector_in_plane : Rotation2d
            {
                /// <summary>
                /// Stores the converted vector and the axis.
                /// </summary>
                public axes_rotation_to_vector_in_plane(SolverMi.XML.axes_rotation_to_vector_in_plane r) : base(r)
                {
                    this.vector = ConvertVector(r.vector);
                    this.axis = ConvertDirection(r.axis);
                }
                public direction axis { get; private set; }
                public double[] vector { get; private set; } = new double[3];
            }
            //V rovine podle bodu
            [Serializable]
            public class axes_rotation_to_vector_in_plane_defined_by_point : Rotation2d
            {
                /// <summary>
                /// Stores one point and the axis. Coordinates not marked as specified stay 0.
                /// </summary>
                public axes_rotation_to_vector_in_plane_defined_by_point(SolverMi.XML.axes_rotation_to_vector_in_plane_defined_by_point r) : base(r)
                {
                    this.coordinate_1 = new double[3];
                    if (r.point.xSpecified)
                    {
                        this.coordinate_1[0] = r.point.x;
                    }
                    if (r.point.ySpecified)
                    {
                        this.coordinate_1[1] = r.point.y;
                    }
                    if (r.point.zSpecified)
                    {
                        this.coordinate_1[2] = r.point.z;
                    }
                    this.axis = ConvertDirection(r.axis);
                }
                public direction axis { get; private set; }
                public double[] coordinate_1 { get; private set; } = new double[3];
            }
            //V rovine podle primky
            [Serializable]
            public class axes_rotation_to_vector_in_plane_normal_to_line : Rotation2d
            {
                /// <summary>
                /// Stores two points and the axis. Coordinates not marked as specified stay 0.
                /// </summary>
                public axes_rotation_to_vector_in_plane_normal_to_line(SolverMi.XML.axes_rotation_to_vector_in_plane_normal_to_line r) : base(r)
                {
                    this.coordinate_1 = new double[3];
                    this.coordinate_2 = new double[3];
                    if (r.point_1.xSpecified)
                    {
                        this.coordinate_1[0] = r.point_1.x;
                    }
                    if (r.point_1.ySpecified)
                    {
                        this.coordinate_1[1] = r.point_1.y;
                    }
                    if (r.point_1.zSpecified)
                    {
                        this.coordinate_1[2] = r.point_1.z;
                    }
                    if (r.point_2.xSpecified)
                    {
                        this.coordinate_2[0] = r.point_2.x;
                    }
                    if (r.point_2.ySpecified)
                    {
                        this.coordinate_2[1] = r.point_2.y;
                    }
                    if (r.point_2.zSpecified)
                    {
                        this.coordinate_2[2] = r.point_2.z;
                    }
                    this.axis = ConvertDirection(r.axis);
                }
                public direction axis { get; private set; }
                public double[] coordinate_1 { get; private set; } = new double[3];
                public double[] coordinate_2 { get; private set; } = new double[3];
            }

        }

        [Serializable]
        public partial class Rotation3d
        {
            /// <summary>
            /// Order of the axes for a solid's rotation, copied case by case from the input enum.
            /// </summary>
            public solid_axes_rotation_definition_axes_type axes_definition { get; private set; }
            /// <summary>
            /// Accepts exactly the six axis orders listed. Any other value throws, and the message
            /// reports the type of the rotation object, not the unmatched value.
            /// </summary>
            public Rotation3d(solid_axes_rotation_base rotation)
            {
                switch (rotation.axes_definition)
                {
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.XYZ:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.XYZ;
                        break;
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.XZY:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.XZY;
                        break;
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.YXZ:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.YXZ;
                        break;
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.YZX:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.YZX;
                        break;
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.ZXY:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.ZXY;
                        break;
                    case SolverMi.XML.solid_axes_rotation_definition_axes_type.ZYX:
                        this.axes_definition = solid_axes_rotation_definition_axes_type.ZYX;
                        break;
                    default:
                        throw new Exception("Unknown rotation type: \"" + rotation.GetType().ToString() + "\".");
                }
            }
        }

    }
}
