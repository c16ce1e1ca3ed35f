/*
 * Builds and indexes the solver's line objects from three sources: the model's XML structure, a
 * member section geometry, or a bare line array with a node store. Each XML line record is turned
 * into a typed Line subclass chosen by its runtime type. Lines keeps the lines in input order in a
 * list, plus a private map from line id to list position, and every add path appends to the list
 * and registers the id in the same step. The Line constructors copy the id, the nodes resolved
 * through the supplied node store, the integrated ids and the keypoints; keypoints given as
 * coordinates become new nodes excluded from meshing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Ordered line collection with id lookup; lines reach it through one of the constructors
        /// or through AddLine, and are then read back by id.
        /// </summary>
        [Serializable()]
        public class Lines
        {
            public List<Line> line { get; private set; } = new List<Line>();
            /// <summary>
            /// Maps a line id to its position in `line`. The key is the id held by the constructed
            /// Line object, read after it was built, and Dictionary.Add throws on a repeated id, so
            /// duplicate ids in any input stop construction.
            /// </summary>
            Dictionary<int, int> lineIds { get; set; } = new Dictionary<int, int>();
            /// <summary>
            /// Ids of lines built from cut_line records; ConvertLine fills it only when this set is
            /// passed in, which the model constructor does.
            /// </summary>
            public HashSet<int> cutLines { get; private set; } = new HashSet<int>();

            #region Constructors

            /// <summary>
            /// Leaves both the list and the map empty; lines can then be appended with AddLine.
            /// </summary>
            public Lines()
            {

            }

            /// <summary>
            /// Builds lines from the whole model. A missing or empty line list is only an error
            /// when a mesh generation or analysis task is present; otherwise the result is an empty
            /// collection.
            /// </summary>
            public Lines(ref solver_input SI, ref VelkaData VD)
            {
                // True when structure is null, lines is null, or lines is empty; with a null
                // structure the lifted `< 1` comparison is false, but the first operand already
                // covers that case.
                if (SI.structure?.lines is null || SI.structure?.lines.Count() < 1)
                {
                    //If there is no line: 
                    if (SI.tasks.Any(x => x is task_mesh_generation || x is task_analysis))
                    {
                        //Program crashes when a mesh task/analysis task is attempted, so finish here
                        throw new Exception("Solver does not support model without at least one line.");
                    }
                }

                // Checked again because the block above throws only when mesh or analysis tasks
                // exist, so a model without lines and without such tasks reaches here with null
                // and skips the loop.
                if (SI.structure?.lines != null)
                {
                    int numberOfLines = SI.structure.lines.Count();
                    for (int i = 0; i < numberOfLines; i++)
                    {
                        // ConvertLine either returns one line or throws, so after the Add, line[i]
                        // is the element just built and i is its position.
                        line.Add(Lines.ConvertLine(SI.structure.lines[i], VD, i, cutLines));
                        lineIds.Add(line[i].id, i);
                    }
                }
            }

            /// <summary>
            /// Section geometry variant: only single, poly, arc and circle lines are accepted, with
            /// single_line mapped to Straight_line, and any other type throws. SG.lines has no null
            /// check here, so a null array makes Count() throw ArgumentNullException.
            /// </summary>
            public Lines(ref member_section_geometry SG, Section_geometry VdSg)
            {
                int numberOfLines = SG.lines.Count();
                for (int i = 0; i < numberOfLines; i++)
                {
                    line_base lineRunning = SG.lines[i];
                    if (lineRunning is single_line)
                    {
                        line.Add(new Straight_line(ref SG.lines[i], ref VdSg, i));
                    }
                    else if (lineRunning is poly_line)
                    {
                        line.Add(new Poly_line(ref SG.lines[i], ref VdSg, i));
                    }
                    else if (lineRunning is arc_line)
                    {
                        line.Add(new Arc_line(ref SG.lines[i], ref VdSg, i));
                    }
                    else if (lineRunning is circle_line)
                    {
                        line.Add(new Circle_line(ref SG.lines[i], ref VdSg, i));
                    }
                    else
                    {
                        throw new Exception("Unknown line type \"" + SG.lines[i].GetType().ToString() + "\"!");
                    }
                    // Registered after the if-chain, which throws for unknown types, so an id is
                    // only ever mapped to a line that was actually appended.
                    lineIds.Add(line[i].id, i);
                }
            }

            /// <summary>
            /// Same four-type dispatch as the section geometry constructor, but nodes are resolved
            /// through a Nodes store and each array element is passed by ref straight from SG.
            /// </summary>
            public Lines(line_base[] SG, Nodes VdSg)
            {
                int numberOfLines = SG.Count();
                for (int i = 0; i < numberOfLines; i++)
                {
                    line_base lineRunning = SG[i];
                    if (lineRunning is single_line)
                    {
                        line.Add(new Straight_line(ref SG[i], VdSg, i));
                    }
                    else if (lineRunning is poly_line)
                    {
                        line.Add(new Poly_line(ref SG[i], VdSg, i));
                    }
                    else if (lineRunning is arc_line)
                    {
                        line.Add(new Arc_line(ref SG[i], VdSg, i));
                    }
                    else if (lineRunning is circle_line)
                    {
                        line.Add(new Circle_line(ref SG[i], VdSg, i));
                    }
                    else
                    {
                        throw new Exception("Unknown line type \"" + SG[i].GetType().ToString() + "\"!");
                    }
                    lineIds.Add(line[i].id, i);
                }
            }

            /// <summary>
            /// Maps every supported XML line type to its solver subclass, passing i as the line's
            /// index. An unknown type throws. cutLines may be null, in which case cut lines are
            /// built but not recorded.
            /// </summary>
            public static Line ConvertLine(line_base line, VelkaData VD, int i, HashSet<int> cutLines)
            {
                Line running;
                if (line is arc_line)
                {
                    running = new Arc_line(ref line, ref VD, i);
                }
                else if (line is SolverMi.XML.B_spline_line bSpline)
                {
                    running = new B_spline_line(ref bSpline, ref VD, i);
                }
                else if (line is bezier_spline_line bezier)
                {
                    running = new Bezier_spline_line(ref bezier, ref VD, i);
                }
                else if (line is circle_line)
                {
                    running = new Circle_line(ref line, ref VD, i);
                }
                else if (line is conical_line conical)
                {
                    running = new Conical_line(ref conical, ref VD, i);
                }
                else if (line is inter_section_line interSection)
                {
                    running = new Inter_section_line(ref interSection, ref VD, i);
                }
                else if (line is local_cubic_spline_line localCubic)
                {
                    running = new Local_cubic_spline_line(ref localCubic, ref VD, i);
                }
                else if (line is nurbs_line nurbs)
                {
                    running = new Nurbs_line(ref nurbs, ref VD, i);
                }
                else if (line is on_surface_line onSurface)
                {
                    running = new On_surface_line(ref onSurface, ref VD, i);
                }
                else if (line is poly_line)
                {
                    running = new Poly_line(ref line, ref VD, i);
                }
                else if (line is single_line)
                {
                    running = new Straight_line(ref line, ref VD, i);
                }
                else if (line is spline_line spline)
                {
                    running = new Spline_line(ref spline, ref VD, i);
                }
                else if (line is traject_line traject)
                {
                    running = new Traject_line(ref traject, ref VD, i);
                }
                else if (line is duplicate_line duplicate)
                {
                    running = new Duplicated_line(ref duplicate, ref VD, i);
                }
                else if (line is cut_line cut)
                {
                    // Unlike the other branches, the cut record is passed by value.
                    running = new CutLine(cut, ref VD, i);
                    if (cutLines != null)
                    {
                        // The id comes from the built line, so it is the same key the caller
                        // stores in lineIds.
                        cutLines.Add(running.id);
                    }
                }
                else
                {
                    throw new Exception("Unknown line type \"" + line.GetType().ToString() + "\"!");
                }
                return running;
            }

            #endregion

            #region Get item

            /// <summary>
            /// Private counterpart of GetLineById that returns the list position instead of the
            /// line, throwing the same message for an unknown id.
            /// </summary>
            int IdToIxLine(int i)
            {
                if (lineIds.TryGetValue(i, out int lineIndex))
                {
                    return lineIndex;
                }
                else
                {
                    throw new Exception("Line with ID=\"" + i + "\" was not found!");
                }
            }

            /// <summary>
            /// Throws for an unknown id; TryGetLineById gives a non-throwing lookup against the
            /// same map.
            /// </summary>
            public Line GetLineById(int i)
            {
                if (lineIds.TryGetValue(i, out int lineIndex))
                {
                    return line[lineIndex];
                }
                else
                {
                    throw new Exception("Line with ID=\"" + i + "\" was not found!");
                }
            }

            /// <summary>
            /// On a miss, returns false and sets `line` to null.
            /// </summary>
            public bool TryGetLineById(int i, out Line line)
            {
                line = null;
                bool output = lineIds.TryGetValue(i, out int lineIndex);
                if (output)
                {
                    // `this.` is required because the out parameter `line` hides the list property
                    // of the same name.
                    line = this.line[lineIndex];
                }
                return output;
            }

            /// <summary>
            /// Returns definition nodes first, then nodes on line, without removing duplicates. For
            /// lines built by the section geometry or Nodes constructors, nodes on line were
            /// already merged into `node` and node_on_line is empty, so they still appear once.
            /// </summary>
            public static List<int> GetNodesDefinedOnLine(Line line)
            {
                List<int> nodesOnLine = new List<int>();

                //Get nodes in this line's definition
                for (int j = 0; j < line.node.Count; j++)
                {
                    nodesOnLine.Add(line.node[j].id);
                }

                //Get nodes on line
                for (int j = 0; j < line.node_on_line.Count; j++)
                {
                    nodesOnLine.Add(line.node_on_line[j].id);
                }

                return nodesOnLine;
            }

            #endregion

            #region New item

            /// <summary>
            /// Appends a plain Line whose ix is the current count, so ix equals its list position;
            /// a repeated id makes lineIds.Add throw.
            /// </summary>
            public void AddLine(int id, List<Node> nodes)
            {
                int index = this.line.Count;
                this.line.Add(new Line(id, index, nodes));
                this.lineIds.Add(id, index);
            }

            #endregion
        }

        [Serializable()]
        public partial class Line
        {
            /// <summary>
            /// Taken from the XML uint id through a checked cast, so a value above int.MaxValue
            /// throws OverflowException instead of wrapping.
            /// </summary>
            public int id { get; private set; }
            /// <summary>
            /// Index passed in by the owner; in AddLine and in the Lines constructors it is the
            /// line's position in Lines.line.
            /// </summary>
            public int ix { get; private set; }
            public List<Node> node { get; private set; } = new List<Node>();
            /// <summary>
            /// Nodes defined as point_3d(s) in model.xml.
            /// Used for nodes defined as point_3d instead of node id to
            /// define this line.
            /// </summary>
            public List<int> addnodes { get; private set; } = new List<int>();
            /// <summary>
            /// Filled only by the model constructor and OverwriteBasicInfo; the other two
            /// constructors append nodes on line to `node` instead.
            /// </summary>
            public List<Node> node_on_line { get; private set; } = new List<Node>();
            /// <summary>
            /// Ids converted one by one with ConvertUint from the XML record.
            /// </summary>
            public List<int> integrated_nodes_independent { get; set; } = new List<int>();
            public List<int> integrated_lines_independent { get; set; } = new List<int>();
            /// <summary>
            /// Assigned only by the model constructor and OverwriteBasicInfo; the other
            /// constructors leave it unset.
            /// </summary>
            public Rotation1d rotation { get; private set; }

            /// <summary>
            /// The caller's list is not kept: its elements are copied into this line's own `node`
            /// list.
            /// </summary>
            public Line(int id, int index, List<Node> nodes)
            {
                this.id = id;
                this.ix = index;
                nodes.ForEach(x =>
                {
                    this.node.Add(x);
                });
            }

            /// <summary>
            /// Model-level constructor. It resolves node ids through VD, so every referenced node
            /// must already exist there or GetNodeById is relied on to report it.
            /// </summary>
            public Line(line_base RFL, ref VelkaData VD, int index)
            {
                id = checked((int)RFL.id);
                ix = index;

                //Nodes stuff
                uint[] definitionNodes = (uint[])SolverMc.Functions.GetObjectValueDyName(RFL, "definition_nodes");
                // A null result is accepted only for duplicate_line and cut_line records; any
                // other type without definition nodes throws.
                if (definitionNodes != null)
                {
                    for (int j = 0; j < definitionNodes.Length; j++)
                    {
                        node.Add(VD.GetNodeById(checked((int)definitionNodes[j])));
                    }
                }
                else
                {
                    //Some lines do not have nodes as their method of geometry
                    //definition.Those nodes represent nodes in one script mode(RFEM replaces them with keypoints).
                    if (!(RFL is duplicate_line || RFL is cut_line))
                    {
                        throw new Exception("Missing " + "definition_nodes" + " at line " + this.id + "!");
                    }
                }

                if (RFL.nodes_on_line != null)
                {
                    for (int j = 0; j < RFL.nodes_on_line.Length; j++)
                    {
                        node_on_line.Add(VD.GetNodeById(checked((int)RFL.nodes_on_line[j])));
                    }
                }

                if (RFL.integrated_nodes_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_nodes_independent.Count(); j++)
                    {
                        integrated_nodes_independent.Add(VelkaData.ConvertUint(RFL.integrated_nodes_independent[j]));
                    }
                }

                if (RFL.integrated_lines_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_lines_independent.Count(); j++)
                    {
                        integrated_lines_independent.Add(VelkaData.ConvertUint(RFL.integrated_lines_independent[j]));
                    }
                }


                //Keypoints are of type uint, or point_3d
                //point_3d are keypoints defined with their coordinates, and they
                //must be added to general model.
                //Do not check whether they already exist!
                //i.e. "Union model of section_geometry and general model".
                if (RFL.Items != null)
                {
                    for (int j = 0; j < RFL.Items.Length; j++)
                    {
                        // Each keypoint is either a coordinate record, which becomes a new node,
                        // or a uint naming an existing node; any other item type throws
                        // NotImplementedException.
                        switch (RFL.Items[j])
                        {
                            case point_3d k3d:
                                {
                                    // AddNode returns the id of the created node, so addnodes
                                    // always holds node ids whatever the keypoint form.
                                    addnodes.Add(VD.nodes.AddNode(ref VD, k3d));

                                    //Do not compute these nodes:
                                    VD.nodes.nodeDiscardedFromMesh.Add(addnodes.Last());
                                }
                                // `continue` inside the switch moves the for loop to the next
                                // item, acting as a break here.
                                continue;

                            case uint ku:
                                addnodes.Add(ConvertUint(ku));
                                continue;

                            default:
                                throw new NotImplementedException("Type " + RFL.Items[j].GetType().ToString() + " at line id=" + id + " is not implemented.");
                        }
                    }
                }

                // Built from the record's rotation angle and help node, with null passed as the
                // second argument.
                rotation = AddRotation1d(RFL.rotation_angle, null, RFL.rotation_help_node);
            }

            /// <summary>
            /// Section geometry constructor: nodes come from VDSG, nodes on line are merged into
            /// `node`, a missing definition_nodes is not an error, and no rotation is set.
            /// </summary>
            public Line(line_base RFL, ref Section_geometry VDSG, int index)
            {
                id = checked((int)RFL.id);
                ix = index;

                //Nodes stuff:
                uint[] definitionNodes = (uint[])SolverMc.Functions.GetObjectValueDyName(RFL, "definition_nodes");
                if (definitionNodes != null)
                {
                    for (int j = 0; j < definitionNodes.Length; j++)
                    {
                        node.Add(VDSG.NodeById(checked((int)definitionNodes[j])));
                    }
                }
                if (RFL.nodes_on_line != null)
                {
                    for (int j = 0; j < RFL.nodes_on_line.Count(); j++)
                    {
                        node.Add(VDSG.NodeById(checked((int)RFL.nodes_on_line[j])));
                    }
                }

                if (RFL.integrated_nodes_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_nodes_independent.Count(); j++)
                    {
                        integrated_nodes_independent.Add(VelkaData.ConvertUint(RFL.integrated_nodes_independent[j]));
                    }
                }

                if (RFL.integrated_lines_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_lines_independent.Count(); j++)
                    {
                        integrated_lines_independent.Add(VelkaData.ConvertUint(RFL.integrated_lines_independent[j]));
                    }
                }

                //Keypoints are of type uint, or point_3d
                //point_3d are keypoints defined with their coordinates, and they
                //must be added to general model.
                //This constructor takes general model,
                //so you need to check if required keypoint already exists!
                if (RFL.Items != null)
                {
                    for (int j = 0; j < RFL.Items.Length; j++)
                    {
                        switch (RFL.Items[j])
                        {
                            case point_3d k3d:
                                {
                                    // The coordinate keypoint is added to the section geometry's
                                    // own node store, not to the model's.
                                    addnodes.Add(VDSG.nodes.AddNode(VDSG, k3d));
                                    VDSG.nodes.nodeDiscardedFromMesh.Add(addnodes.Last());
                                }
                                continue;

                            case uint ku:
                                addnodes.Add(ConvertUint(ku));
                                continue;

                            default:
                                throw new NotImplementedException("Type " + RFL.Items[j].GetType().ToString() + " at section_geometry id=" + VDSG.id + ", line id=" + id + " is not implemented.");
                        }
                    }
                }
            }

            /// <summary>
            /// Lightest constructor: resolves definition nodes and nodes on line into `node`
            /// through the given Nodes store; it reads no keypoints and sets no rotation.
            /// </summary>
            public Line(line_base RFL, Nodes nodes, int index)
            {
                id = checked((int)RFL.id);
                ix = index;

                //Nodes stuff:
                uint[] definitionNodes = ((uint[])SolverMc.Functions.GetObjectValueDyName(RFL, "definition_nodes"));
                if (definitionNodes != null)
                {
                    for (int j = 0; j < definitionNodes.Length; j++)
                    {
                        node.Add(nodes.GetNodeById(checked((int)definitionNodes[j])));
                    }
                }
                if (RFL.nodes_on_line != null)
                {
                    for (int j = 0; j < RFL.nodes_on_line.Count(); j++)
                    {
                        node.Add(nodes.GetNodeById(checked((int)RFL.nodes_on_line[j])));
                    }
                }

                if (RFL.integrated_nodes_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_nodes_independent.Count(); j++)
                    {
                        integrated_nodes_independent.Add(VelkaData.ConvertUint(RFL.integrated_nodes_independent[j]));
                    }
                }

                if (RFL.integrated_lines_independent != null)
                {
                    for (int j = 0; j < RFL.integrated_lines_independent.Count(); j++)
                    {
                        integrated_lines_independent.Add(VelkaData.ConvertUint(RFL.integrated_lines_independent[j]));
                    }
                }

                //Duplicated/cut lines do not have "keypoints" item
            }

            public int GetId()
            {
                return this.id;
            }

            /// <summary>
            /// Replaces id, definition nodes and rotation from a duplicate_line record.
            /// node_on_line is replaced only when the record lists nodes on line; otherwise the
            /// previous list stays. ix, addnodes and the integrated lists are left untouched, and a
            /// Lines object holding this line keeps its lineIds entry under the old id. A null
            /// definition_nodes makes Count() throw.
            /// </summary>
            public void OverwriteBasicInfo(duplicate_line dl, VelkaData VD)
            {
                this.id = checked((int)dl.id);
                this.node = new List<Node>();
                for (int i = 0; i < dl.definition_nodes.Count(); i++)
                {
                    this.node.Add(VD.GetNodeById(checked((int)dl.definition_nodes[i])));
                }
                if (dl.nodes_on_line != null)
                {
                    this.node_on_line = new List<Node>();
                    for (int i = 0; i < dl.nodes_on_line.Count(); i++)
                    {
                        this.node_on_line.Add(VD.GetNodeById(checked((int)dl.nodes_on_line[i])));
                    }
                }

                this.rotation = AddRotation1d(dl.rotation_angle, null, dl.rotation_help_node);
            }

            /// <summary>
            /// Sets both values directly; no Lines.lineIds entry is updated along with them.
            /// </summary>
            public void ChangeIdIx(int id, int ix)
            {
                this.id = id;
                this.ix = ix;
            }

            /// <summary>
            /// Check if line is a curve (e.g. arc, spline curve)
            /// </summary>
            public bool IsCurve()
            {
                bool isCurve = false;
                // Straight, poly, duplicated, on-surface and intersection lines give false. Arc,
                // circle, conical, spline, B-spline, Bezier, NURBS, local cubic and trajectory
                // lines give true. Any other subclass, CutLine included, falls to default and
                // throws.
                switch (this)
                {
                    case Duplicated_line _:
                    case Straight_line _:
                    case Poly_line _:
                        break;
                    case Arc_line _:
                        isCurve = true;
                        break;
                    case Circle_line _:
                        isCurve = true;
                        break;
                    case Conical_line _:
                        isCurve = true;
                        break;
                    case Spline_line _:
                        isCurve = true;
                        break;
                    case B_spline_line _:
                        isCurve = true;
                        break;
                    case Bezier_spline_line _:
                        isCurve = true;
                        break;
                    case Nurbs_line _:
                        isCurve = true;
                        break;
                    case Local_cubic_spline_line _:
                        isCurve = true;
                        break;
                    case Traject_line _:
                        isCurve = true;
                        break;
                    case On_surface_line _:
                    case Inter_section_line _:
                        break;
                    default:
                        throw new Exception("Unknown line type \"" + this.GetType().ToString() + "\"!");
                }
                return isCurve;
            }
        }
    }
}
