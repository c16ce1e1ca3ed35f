/*
 * Turns diagram definitions from the input model into piecewise-linear graphs: a list of GraphNode
 * points plus one interval_type tag per segment between consecutive points, so intervals[k]
 * describes the segment from nodes[k] to nodes[k+1]. The Function constructor picks the path by
 * diagram kind. Point diagrams go through SetGraph, which adds synthetic extrapolation nodes at
 * the open ends, tags each segment and then merges redundant neighbours. Formula diagrams only
 * keep their definition text and end types. Interpolate blends two finished Functions, GetCSpring
 * derives a spring constant from a graph through the origin, and Accelerogram turns
 * time/acceleration records into text lines.
 */
using Newtonsoft.Json;
using Serilog;
using Serilog.Sinks.File;
using SolverM;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Functions
        {
            /// <summary>
            /// Uses i directly as a position in the accelerogram collection; no id search is made,
            /// unlike SpectrumDiagramIdToIx.
            /// </summary>
            public Accelerogram GetAccelerogramById(int i)
            {
                return accelerogram[i];
            }

            /// <summary>
            /// Linear search of spectrum_diagram_id for the stored id; returns its position, or
            /// throws if the id is absent.
            /// </summary>
            int SpectrumDiagramIdToIx(int i)
            {
                int ix = this.spectrum_diagram_id.FindIndex(x => x == i);
                if (ix != -1)
                    return ix;
                throw new Exception($"SpectrumDiagram id: \"{i}\" was not found!");
            }
            /// <summary>
            /// Returns value unchanged unless it is exactly 0. Then it finds the first node lying
            /// at (0,0), takes the secant slope y/x to the nearest node on each side whose
            /// coordinates are both nonzero, and returns the geometric mean of the two absolute
            /// slopes. Example: (-2,-4),(0,0),(1,3) gives sqrt(2*3) ≈ 2.449. With no origin node,
            /// or no usable node on one side, the result is 0.
            /// </summary>
            public static double GetCSpring(List<GraphNode> nodes, double value)
            {
                double rez = value;
                int nodesCount = nodes.Count;
                if (rez == 0)
                {
                    double valueP = 0, valueM = 0, epsi = 0;
                    for (int ix = 0; ix < nodesCount; ix++)
                    {
                        if (nodes[ix].x == 0 && nodes[ix].y == 0)
                        {
                            // Setting ix2 past the bound ends the search at the first qualifying
                            // node after the origin; the same trick ends the backward search and
                            // the outer loop.
                            for (int ix2 = ix + 1; ix2 < nodesCount; ix2++)
                                if (Math.Abs(nodes[ix2].x) > epsi && Math.Abs(nodes[ix2].y) > epsi)
                                {
                                    valueP = nodes[ix2].y / nodes[ix2].x;
                                    ix2 = nodesCount;
                                }
                            for (int ix2 = ix - 1; ix2 >= 0; ix2--)
                                if (Math.Abs(nodes[ix2].x) > epsi && Math.Abs(nodes[ix2].y) > epsi)
                                {
                                    valueM = nodes[ix2].y / nodes[ix2].x;
                                    ix2 = -1;
                                }
                            // epsi is 0, so only exact zeros are skipped; a missing side leaves
                            // its slope at 0 and makes the product 0.
                            rez = Math.Sqrt(Math.Abs(valueP) * Math.Abs(valueM));
                            ix = nodesCount;
                        }
                    }
                }
                return rez;
            }
            /// <summary>
            /// Same algorithm as the List&lt;GraphNode&gt; overload, applied to the raw input node
            /// array.
            /// </summary>
            public static double GetCSpring(diagram_xyNode[] nodes, double value)
            {
                double rez = value;
                int nodesCount = nodes.Length;
                if (rez == 0)
                {
                    double valueP = 0, valueM = 0, epsi = 0;
                    for (int ix = 0; ix < nodesCount; ix++)
                    {
                        if (nodes[ix].x == 0 && nodes[ix].y == 0)
                        {
                            for (int ix2 = ix + 1; ix2 < nodesCount; ix2++)
                                if (Math.Abs(nodes[ix2].x) > epsi && Math.Abs(nodes[ix2].y) > epsi)
                                {
                                    valueP = nodes[ix2].y / nodes[ix2].x;
                                    ix2 = nodesCount;
                                }
                            for (int ix2 = ix - 1; ix2 >= 0; ix2--)
                                if (Math.Abs(nodes[ix2].x) > epsi && Math.Abs(nodes[ix2].y) > epsi)
                                {
                                    valueM = nodes[ix2].y / nodes[ix2].x;
                                    ix2 = -1;
                                }
                            rez = Math.Sqrt(Math.Abs(valueP) * Math.Abs(valueM));
                            ix = nodesCount;
                        }
                    }
                }
                return rez;
            }
            private bool TryGetCalculatedFittingParameters(string rootWorkingFolder, string name)
            {
                bool readSucc = false;

                return readSucc;
            }
        }
        /// <summary>
        /// Time history of accelerations in x, y and z, keyed by id, as read from the input model.
        /// </summary>
        [Serializable]
        public class Accelerogram
        {
            public int id { get; private set; }

            public List<AccelerogramNode> nodes { get; private set; } = new List<AccelerogramNode>();

            /// <summary>
            /// Copies each input node's t, ax, ay and az into an AccelerogramNode as t, x, y and z,
            /// keeping the input order.
            /// </summary>
            public Accelerogram(accelerogram accelerogram)
            {
                this.id = ConvertUint(accelerogram.id);

                int nodeCount = accelerogram.node.Count();
                for (int ix = 0; ix < nodeCount; ix++)
                    this.nodes.Add(new AccelerogramNode(accelerogram.node[ix].t, accelerogram.node[ix].ax, accelerogram.node[ix].ay, accelerogram.node[ix].az));
            }

            public Accelerogram()
            {
            }

            /// <summary>
            /// Builds one header line with id and node count, followed by one line per node.
            /// Example: id 3 with two nodes yields three lines. Numbers are formatted with the
            /// current culture by string interpolation.
            /// </summary>
            public string ConvertToIrString()
            {
                string result = string.Empty;
                int nodesCount = this.nodes.Count;
                result += $"FD_TIME_ACCEL_NLINE = {this.id}, {nodesCount}" + Environment.NewLine;
                for (int ix = 0; ix < nodesCount; ix++)
                    result += $"FD_TIME_ACCEL_GRAPH = {this.id}, {nodes[ix].t}, {nodes[ix].x}, {nodes[ix].y}, {nodes[ix].z}" + Environment.NewLine;
                return result;
            }
        }
        [Serializable]
        public class AccelerogramNode
        {
            public double t { get; private set; }
            public double x { get; private set; }
            public double y { get; private set; }
            public double z { get; private set; }

            public AccelerogramNode(double t, double x, double y, double z)
            {
                this.t = t;
                this.x = x;
                this.y = y;
                this.z = z;
            }
        }
        [Serializable]
        public partial class Function
        {
            /// <summary>
            /// Index 0 is set when SetGraph adds a tearing extension before the first point, and
            /// index 1 when it adds one after the last point.
            /// </summary>
            public bool[] tearing_modif { get; private set; } = new bool[2];

            public bool doNotMerge;
            public List<GraphNode> nodes { get; private set; } = new List<GraphNode>();
            public List<interval_type> intervals { get; private set; } = new List<interval_type>();
            /// <summary>
            /// Formula text, used only when the diagram is a diagram_xy_function; point diagrams
            /// leave it empty.
            /// </summary>
            public string function = String.Empty;
            public double? function_time_limit;
            /// <summary>
            /// Start and end behaviour as (start, end); a null component means that end was not
            /// specified.
            /// </summary>
            public (interval_type?, interval_type?)? function_ends;
            public function_type fType;

            /// <summary>
            /// Point diagrams are converted to nodes and intervals, but their end types are stored
            /// in function_ends only when timeDiagram is set. Formula diagrams keep the trimmed
            /// text, an optional time limit and their end types. Any other diagram kind throws with
            /// a JSON dump of the input. coef_x scales x coordinates only.
            /// </summary>
            public Function(diagram_xy_base diagram_base, bool mergeIntervalsWithSameDerivation = false, bool enableMoreFunctionValues = false
                , function_type functionType = function_type.Default, bool doNotMerge = false, VelkaData vd = null, bool timeDiagram = false, double coef_x = 1)
            {
                fType = functionType;
                this.doNotMerge = doNotMerge;


                diagram_xy simple_xy_diagram = diagram_base as diagram_xy;
                if (simple_xy_diagram != null)
                {
                    //Complicated logic is implemented to support all combinations of diagram_start/end and also support delegeted computation the functions.

                    this.SetGraph(simple_xy_diagram, mergeIntervalsWithSameDerivation, enableMoreFunctionValues, coef_x);


                    // ConvertToFunctionEnds throws on STOP, so a time diagram with a STOP end
                    // fails here after its graph has already been built.
                    if (timeDiagram && (simple_xy_diagram.diagram_startSpecified || simple_xy_diagram.diagram_endSpecified))
                    {
                        function_ends = (simple_xy_diagram.diagram_startSpecified ? ConvertToFunctionEnds(simple_xy_diagram.diagram_start) : (interval_type?)null
                            , simple_xy_diagram.diagram_endSpecified ? ConvertToFunctionEnds(simple_xy_diagram.diagram_end) : (interval_type?)null);
                    }
                }
                else if (diagram_base is diagram_xy_function function)
                {
                    this.function = function.definition.Trim();
                    if (String.IsNullOrWhiteSpace(this.function))
                        throw new Exception($"Function contains no valid values: {this.function}!");

                    if (function.time_limitSpecified)
                        function_time_limit = function.time_limit;

                    if (function.diagram_startSpecified || function.diagram_endSpecified)
                    {
                        function_ends = (function.diagram_startSpecified ? ConvertToFunctionEnds(function.diagram_start) : (interval_type?)null
                            , function.diagram_endSpecified ? ConvertToFunctionEnds(function.diagram_end) : (interval_type?)null);


                        // CONTINUOUS maps to Stiffness, so this rejects continuous extrapolation
                        // at either end of a formula.
                        if (function_ends?.Item1 == interval_type.Stiffness || function_ends?.Item2 == interval_type.Stiffness)
                            throw new Exception($"Function {this.function} contains some invalid end type: {this.function_ends}!");
                    }

                }
                else
                    throw new Exception("Unsupported diagram type " + JsonConvert.SerializeObject(diagram_base));
            }

            /// <summary>
            /// Maps the extrapolation kind to the interval type used for the end: TEARING gives
            /// Tearing, YIELDING gives Zero and CONTINUOUS gives Stiffness; STOP and anything else
            /// throw.
            /// </summary>
            interval_type ConvertToFunctionEnds(extrapolation_type extrapolation_type)
            {
                var ends = interval_type.Zero;
                switch (extrapolation_type)
                {
                    case extrapolation_type.TEARING: ends = interval_type.Tearing; break;
                    //Controled by minimum value
                    case extrapolation_type.YIELDING: ends = interval_type.Zero; break;
                    case extrapolation_type.CONTINUOUS: ends = interval_type.Stiffness; break;
                    case extrapolation_type.STOP:
                    default:
                        throw new Exception($"Unknown function extrapolation_type: {JsonConvert.SerializeObject(extrapolation_type)}");
                }
                return ends;
            }

            /// <summary>
            /// Builds nodes and intervals in three passes: an optional start extension, the input
            /// points with a tag per segment, and an optional end extension. A backward pass then
            /// removes interior nodes between two segments of the same type that add nothing. Every
            /// pass keeps intervals.Count == nodes.Count - 1.
            /// </summary>
            private void SetGraph(diagram_xy Igraph, bool mergeIntervalsWithSameDerivation = false, bool enableMoreFunctionValues = false, double coef_x = 1)
            {
                #region Check value
                //Check value
                if (Igraph.node.Count() == 1)
                {
                    // A lone point has no segment to extend, so both ends must be specified and
                    // neither may be CONTINUOUS.
                    if (!(Igraph.diagram_startSpecified && Igraph.diagram_endSpecified))
                        throw new Exception("Wrong defined diagram. Only one point and not specifiel extrapolation_type on diagram_start or diagram_end.");

                    if (Igraph.diagram_start == extrapolation_type.CONTINUOUS || Igraph.diagram_end == extrapolation_type.CONTINUOUS)
                        throw new Exception("Extrapolation_type on diagram_start or diagram_end is same or type: CONTINUOUS");
                }
                #endregion
                int i = 0;
                #region z leva
                if (Igraph.diagram_startSpecified)
                {
                    switch (Igraph.diagram_start)
                    {
                        case extrapolation_type.CONTINUOUS:
                            //nothing
                            break;
                        case extrapolation_type.STOP:

                            // STOP adds a near-vertical Rigid wall: a point just left of the first
                            // x with y = -1000000.
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) - 1e-07, -1000000));
                            intervals.Add(interval_type.Rigid);
                            break;
                        case extrapolation_type.TEARING:

                            // TEARING adds a flat Zero segment of length 1 ending at y = 0 just
                            // left of the first point, followed by a Tearing segment up to the
                            // first point. Example: first x 0 gives nodes at x -1.0000000001 and
                            // -1e-10.
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) - 1 - 1e-10, -0.000001));
                            intervals.Add(interval_type.Zero);
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) - 1e-10, 0));
                            intervals.Add(interval_type.Tearing);
                            tearing_modif[0] = true;
                            break;
                        case extrapolation_type.YIELDING:

                            // YIELDING adds an almost flat Zero segment of length 1 at the first
                            // point's y. The y offsets here are not scaled by coef_x.
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) - 1, Igraph.node[i].y - 0.000001));
                            intervals.Add(interval_type.Zero);
                            break;
                        default:
                            throw new Exception("Unknown function extrapolation type \"" + Igraph.diagram_start.GetType().ToString() + "\"!");
                    }
                }
                #endregion
                #region dole v grafu
                int count = Igraph.node.Count();
                if (count > 0)
                {
                    nodes.Add(new GraphNode(Igraph.node[0].x * coef_x, Igraph.node[0].y));
                    for (i = 1; i < count; i++)
                    {
                        nodes.Add(new GraphNode(Igraph.node[i].x * coef_x, Igraph.node[i].y));

                        // Equal raw x values describe a vertical jump; it is allowed as Rigid only
                        // when enableMoreFunctionValues is set.
                        if (Igraph.node[i].x == Igraph.node[i - 1].x)
                        {
                            if (enableMoreFunctionValues)
                                intervals.Add(interval_type.Rigid);
                            else
                                throw new Exception("Wrong data in diagram !");
                        }
                        else
                        {
                            // nope becomes false for the first segment when no start end is given,
                            // and for the last segment when no end is given.
                            bool nope = true; ;
                            if ((i == 1) && !Igraph.diagram_startSpecified)
                                nope = false;
                            if (((i + 1) == count) && !Igraph.diagram_endSpecified)
                                nope = false;
                            // The 1.5707963265 limit sits just below pi/2, so only near-vertical
                            // outer segments become Rigid, and only when merging is enabled.
                            // Otherwise a flat segment is Zero and any other is Stiffness.
                            double a = Math.Atan(Math.Abs((Igraph.node[i].y - Igraph.node[i - 1].y) / (Igraph.node[i].x - Igraph.node[i - 1].x)));
                            if (mergeIntervalsWithSameDerivation && (!nope) && (a > 1.5707963265))
                                intervals.Add(interval_type.Rigid);

                            else if (Igraph.node[i].y == Igraph.node[i - 1].y)
                                intervals.Add(interval_type.Zero);
                            else
                                intervals.Add(interval_type.Stiffness);

                        }
                    }
                }
                #endregion
                #region z prava
                if (Igraph.diagram_endSpecified)
                {
                    // After the loop i equals the input count; stepping back makes i index the
                    // last input point.
                    i--;
                    switch (Igraph.diagram_end)
                    {
                        case extrapolation_type.CONTINUOUS:
                            //nothing
                            break;
                        case extrapolation_type.STOP:

                            // Mirror of the start cases. Here the interval is added before its
                            // node, because intervals[k] ends at nodes[k+1]. STOP rises to y =
                            // +1000000.
                            intervals.Add(interval_type.Rigid);
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) + 1e-07, 1000000));
                            break;
                        case extrapolation_type.TEARING:

                            // Tearing segment to y = 0 just right of the last point, then a flat
                            // Zero segment of length 1 at about 1e-6.
                            intervals.Add(interval_type.Tearing);
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) + 1e-10, 0.0));
                            intervals.Add(interval_type.Zero);
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) + 1 + 1e-10, 0.000001));
                            tearing_modif[1] = true;
                            break;
                        case extrapolation_type.YIELDING:

                            intervals.Add(interval_type.Zero);
                            nodes.Add(new GraphNode((Igraph.node[i].x * coef_x) + 1, Igraph.node[i].y + 0.000001));
                            break;
                        default:
                            throw new Exception("Unknown function extrapolation type \"" + Igraph.diagram_end.GetType().ToString() + "\"!");
                    }
                }
                #endregion

                count = intervals.Count;
                i = count - 1;
                // Walks backwards so that RemoveAt(i) never shifts indices not yet visited. After
                // a removal, the next step compares the merged segment with the one before it, so
                // whole runs collapse.
                for (; i > 0; i--)
                {
                    bool removeInterval = false;
                    if (intervals[i] == intervals[i - 1])
                    {
                        // A zero-length segment: removing node i keeps the identical node i+1.
                        if (nodes[i + 1].x == nodes[i].x && nodes[i + 1].y == nodes[i].y)
                        {
                            removeInterval = true;
                        }
                        else if (intervals[i - 1] == interval_type.Rigid && intervals[i] == interval_type.Rigid)
                        {
                            // Two Rigid segments moving y in the same direction merge into one.
                            // Example: the STOP node at -1000000, then (0,0) and (0,5), both
                            // Rigid, lose the node (0,0).
                            if (Math.Sign(nodes[i + 1].y - nodes[i].y) == Math.Sign(nodes[i].y - nodes[i - 1].y))
                            {
                                removeInterval = true;
                            }
                        }
                        else if (mergeIntervalsWithSameDerivation)
                        {
                            // Both segments keep their node order, so equal derivations, or finite
                            // ones differing by at most 1e-06, mean a collinear point that can be
                            // dropped.
                            double lastDerivation = SolverMc.Functions.CalcDerivation(nodes[i - 1].x, nodes[i - 1].y, nodes[i].x, nodes[i].y);
                            double currentDerivation = SolverMc.Functions.CalcDerivation(nodes[i].x, nodes[i].y, nodes[i + 1].x, nodes[i + 1].y);

                            if (lastDerivation == currentDerivation)
                                removeInterval = true;
                            else if (!(double.IsInfinity(lastDerivation) || double.IsInfinity(currentDerivation)) && Math.Abs(Math.Max(lastDerivation, currentDerivation) - Math.Min(lastDerivation, currentDerivation)) <= 1e-06)
                                removeInterval = true;
                        }

                    }

                    // Dropping node i joins segments i-1 and i into one segment of type
                    // intervals[i-1].
                    if (removeInterval)
                    {
                        intervals.RemoveAt(i);
                        nodes.RemoveAt(i);
                    }
                }
            }


            /// <summary>
            /// Builds a fixed three-node graph through the origin. The side that gets the Rigid
            /// segment rises to ±1000 within 1e-10, and the other side is a Stiffness segment of
            /// slope hinge.value. ACTIVE, or any other type, leaves nodes and intervals empty.
            /// </summary>
            public Function(spring_inefficacy hinge)
            {
                switch (hinge.inefficacy_type)
                {
                    case spring_inefficacy_type.INACTIVE_IF_NEGATIVE_FORCE:
                        nodes.Add(new GraphNode(-1e-10, -1000));
                        intervals.Add(interval_type.Rigid);
                        nodes.Add(new GraphNode(0, 0));
                        intervals.Add(interval_type.Stiffness);
                        nodes.Add(new GraphNode(1, hinge.value));
                        break;
                    case spring_inefficacy_type.INACTIVE_IF_POSITIVE_FORCE:
                        nodes.Add(new GraphNode(-1, -hinge.value));
                        intervals.Add(interval_type.Stiffness);
                        nodes.Add(new GraphNode(0, 0));
                        intervals.Add(interval_type.Rigid);
                        nodes.Add(new GraphNode(1e-10, 1000));
                        break;
                    case spring_inefficacy_type.ACTIVE:
                    default:
                        break;
                }
            }
            public Function()
            {

            }
            /// <summary>
            /// Resamples the diagram as days from a time origin and passes it to
            /// FemPnLin.FittingIsoViscoElastic. The result array is split into two halves of
            /// number_chain_elements each: eta first, then e_modulus_viscosity.
            /// </summary>
            public static void FunctionForFitting(diagram_xy Igraph, string material_type, int graf_type, int number_chain_elements, bool persistence, out double[] eta, out double[] e_modulus_viscosity)
            {
                int i = 0;
                int count = Igraph.node.Count();
                double firstX = 0;
                // A first node with y = 0 is only used as the time origin and is left out of the
                // fitted data; otherwise the origin is x = 0 and every node is used.
                if (Igraph.node.First().y == 0)
                {
                    i = 1;
                    firstX = Igraph.node.First().x;
                }

                double[] arr = new double[count - i];
                double[] arr1 = new double[count - i];
                double[] result;

                int j = 0;
                while (i < count)
                {
                    // Dividing by 60*60*24 turns seconds into days. Example: nodes (0,0),
                    // (86400,5) and (172800,7) give days [1,2] and values [5,7].
                    arr[j] = (Igraph.node[i].x - firstX) / 60.0 / 60.0 / 24.0;
                    arr1[j] = Igraph.node[i].y;
                    ++i;
                    ++j;
                }
                FemPnLin.FittingIsoViscoElastic(material_type, graf_type, number_chain_elements, arr.Count(), arr, arr1, persistence, out result);
                // Indices 0 to number_chain_elements-1 are passed for eta, and
                // number_chain_elements to 2*number_chain_elements-1 for e_modulus_viscosity.
                eta = SolverMc.Functions.CopyArray(result, 0, number_chain_elements - 1);
                e_modulus_viscosity = SolverMc.Functions.CopyArray(result, number_chain_elements, number_chain_elements * 2 - 1);
            }
            /// <summary>
            /// Splits node coordinates into two parallel arrays of equal length; an empty list
            /// gives empty arrays.
            /// </summary>
            public static void ListNodeToDoubleArrays(List<GraphNode> nodes, out double[] diagram_x, out double[] diagram_y)
            {
                var count = nodes.Count;

                double[] nodes_x = new double[count];
                double[] nodes_y = new double[count];

                for (int i = 0; i < count; i++)
                {
                    nodes_x[i] = nodes[i].x;
                    nodes_y[i] = nodes[i].y;
                }

                diagram_x = nodes_x;
                diagram_y = nodes_y;
            }

            /// <summary>
            /// Blends two functions whose first and last interval types and fType match. Both point
            /// lists are resampled onto the union of their x positions, and coincident x values are
            /// then collapsed. Each remaining y is mixed by coef through CalcLinearInterpolation.
            /// Interior segments of the result are all Stiffness, and its two end types are copied
            /// from first.
            /// </summary>
            public static Function Interpolate(Function first, Function second, double coef)
            {
                var rez = new Function();
                if (first.intervals.First() != second.intervals.First() || first.intervals.Last() != second.intervals.Last())
                    throw new Exception("Start and End type of the Function interval needs to be the same for its combination.");
                if (first.fType != second.fType)
                    throw new Exception("function_type of the Functions needs to be the same for its combination.");
                rez.fType = first.fType;

                ListNodeToDoubleArrays(first.nodes, out var nodes_x1, out var nodes_y1);
                ListNodeToDoubleArrays(second.nodes, out var nodes_x2, out var nodes_y2);

                List<(double, double)> l1 = new List<(double, double)>(nodes_x1.Length);
                List<(double, double)> l2 = new List<(double, double)>(nodes_x2.Length);

                for (int i = 0; i < nodes_x1.Length; i++)
                    l1.Add((nodes_x1[i], nodes_y1[i]));

                for (int i = 0; i < nodes_x2.Length; i++)
                    l2.Add((nodes_x2[i], nodes_y2[i]));

                // Sorting by x is needed because the resampling loops walk both lists as ordered
                // segments.
                l1 = l1.OrderBy(x => x.Item1).ToList();
                l2 = l2.OrderBy(x => x.Item1).ToList();

                int count1 = l1.Count;
                int count2 = l2.Count;

                int j = 0;

                // For each original segment of l1, every not-yet-used l2 x below the segment's
                // right end gets a point on that segment. New points are appended beyond count1,
                // so they are never treated as segments. On the last segment all remaining l2 x
                // values are placed, including those beyond the end.
                for (int i = 0; i < count1 - 1; i++)
                {
                    for (int z = j; z < count2; z++)
                    {
                        if (l2[z].Item1 < l1[i + 1].Item1)
                        {
                            // j advances once per used l2 point, so each l2 x is placed exactly
                            // once across all segments.
                            l1.Add(SolverMc.Functions.CalcLinearInterpolation(l1[i], l1[i + 1], l2[z].Item1));
                            j++;
                        }
                        else if (i != count1 - 2)
                        {
                            break;
                        }
                        else
                        {
                            l1.Add(SolverMc.Functions.CalcLinearInterpolation(l1[i], l1[i + 1], l2[z].Item1));
                            j++;
                        }
                    }
                }

                // Same resampling with the roles swapped; count1 still holds l1's original length,
                // so only original l1 points are projected onto l2.
                j = 0;
                for (int i = 0; i < count2 - 1; i++)
                {
                    for (int z = j; z < count1; z++)
                    {
                        if (l1[z].Item1 < l2[i + 1].Item1)
                        {
                            l2.Add(SolverMc.Functions.CalcLinearInterpolation(l2[i], l2[i + 1], l1[z].Item1));
                            j++;
                        }
                        else if (i != count2 - 2)
                        {
                            break;
                        }
                        else
                        {
                            l2.Add(SolverMc.Functions.CalcLinearInterpolation(l2[i], l2[i + 1], l1[z].Item1));
                            j++;
                        }
                    }
                }
                l1 = l1.OrderBy(x => x.Item1).ToList();
                l2 = l2.OrderBy(x => x.Item1).ToList();

                count1 = l1.Count;
                count2 = l2.Count;

                // Example: l1 x {0,2} and l2 x {0,1,2} both end up with x {0,0,1,2,2}. Going from
                // the end, duplicate x values are removed from l1 only, which keeps lower indices
                // aligned with l2. The result is x {0,1,2}.
                for (int i = count1 - 1; i > -1; i--)
                {
                    // l1[i] and l2[i] share the same x here, because both sorted lists hold the
                    // same set of x values.
                    if (i == 0 || Math.Abs(l1[i].Item1 - l1[i - 1].Item1) > 0.0000000000000001)
                        l1[i] = (l1[i].Item1, SolverMc.Functions.CalcLinearInterpolation(l1[i].Item2, l2[i].Item2, coef));
                    else
                        l1.RemoveAt(i);
                }

                for (int i = 0; i < l1.Count; i++)
                {
                    rez.nodes.Add(new GraphNode(l1[i].Item1, l1[i].Item2));
                    if (i > 0)
                        rez.intervals.Add(interval_type.Stiffness);
                }
                // Overwrites the Stiffness defaults at both ends so the blend keeps the end
                // behaviour of its inputs.
                rez.intervals[0] = first.intervals.First();
                rez.intervals[rez.intervals.Count - 1] = first.intervals.Last();
                return rez;
            }

            /// <summary>
            /// Scales the y of every node except the first and last. Synthetic end nodes from
            /// SetGraph, such as the ±1000000 STOP walls, therefore keep their values.
            /// </summary>
            public void Modify(double factor)
            {
                for (int i = 1; i < nodes.Count - 1; i++)
                {
                    nodes[i].SetY(nodes[i].y * factor);
                }
            }
            /// <summary>
            /// Replaces the graph with a straight line of slope c through the origin: (-1,-c),
            /// (0,0), (1,c).
            /// </summary>
            public void MakeLinear(double c)
            {
                nodes = new List<GraphNode>(3);
                nodes.Add(new GraphNode(-1, -c));
                nodes.Add(new GraphNode(0, 0));
                nodes.Add(new GraphNode(1, c));

                // A c no greater than 1e-12, including any negative c, tags both segments Rigid;
                // otherwise both are Stiffness.
                intervals = new List<interval_type>(2) { c > 1e-12 ? interval_type.Stiffness : interval_type.Rigid, c > 1e-12 ? interval_type.Stiffness : interval_type.Rigid };
            }
        }
    }
}
