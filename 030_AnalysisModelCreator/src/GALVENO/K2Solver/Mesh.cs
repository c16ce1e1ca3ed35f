/*
 * Stores a 2D finite-element mesh (nodes, elements grouped by region, and segment points) and
 * answers geometric questions about its three- and four-node elements. IndexElements must run
 * before GetWeightingFactors: it stores the region map and builds, per region, each element's
 * position in a flat element list, which GetWeightingFactors reports for every element containing
 * a query point. Element corners are read from Nodes through 1-based node ids, using only X and Y.
 * Containment splits a quad into two triangles along the node 0 to node 2 diagonal, and weights
 * come out either equal or by inverse distance, as a four-value array.
 */
using System;
using System.Collections.Generic;
using GALVENO.Services.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using AnalysisModel;
namespace GALVENO.K2Solver
{
    public class Mesh : IMesh
    {
        public IDictionary<IRegion2D, IList<IFemElement2D>> Elements2D { get; private set; }
        public IDictionary<ISegment2D, IList<IPoint3D>> SegmentPoints { get; private set; }
        /// <summary>
        /// Element node ids are 1-based: every lookup reads Nodes[id - 1], so valid ids run from 1
        /// to Nodes.Count.
        /// </summary>
        public IList<IPoint3D> Nodes { get; internal set; }
        /// <summary>
        /// For each region, an array parallel to that region's element list, holding each element's
        /// position in the flat list given to IndexElements, or -1 where it was not found there.
        /// </summary>
        private IDictionary<IRegion2D, IList<int>> elements2DInx;
        internal IDictionary<IRegion2D, IList<int>> Elements2DInx { get { return elements2DInx; } }

        public double GetArea(IFemElement2D element)
        {
            // https://stackoverflow.com/questions/451426/how-do-i-calculate-the-surface-area-of-a-2d-polygon
            double area;
            var nodes = Nodes;
            var p1 = nodes[element.IdNode0 - 1];
            var p2 = nodes[element.IdNode1 - 1];
            var p3 = nodes[element.IdNode2 - 1];
            if (element.IsQuad4)
            {
                var p4 = nodes[element.IdNode3 - 1];
                // Shoelace formula in the form sum of x_i * (y_next - y_prev) / 2 over the four
                // corners, which is signed by winding order.
                area = 0.5 * (p1.X * (p2.Y - p4.Y) + (p2.X * (p3.Y - p1.Y)) + (p3.X * (p4.Y - p2.Y)) + (p4.X * (p1.Y - p3.Y)));
            }
            else
            {
                // Triangle shoelace: for (0,0),(1,0),(0,1) this gives 0.5 * (1*1) = 0.5, and the
                // clockwise order gives -0.5.
                area = 0.5 * (p1.X * p2.Y + p2.X * p3.Y + p3.X * p1.Y - p1.X * p3.Y - p2.X * p1.Y - p3.X * p2.Y);
            }
            
            // The absolute value makes the result independent of whether the nodes run clockwise
            // or anticlockwise.
            return area > 0 ? area : -area;
        }

        public System.Windows.Point GetCentreOfGravity(IFemElement2D element)
        {
            // https://stackoverflow.com/questions/2792443/finding-the-centroid-of-a-polygon
            var nodes = Nodes;
            var p0 = nodes[element.IdNode0 - 1];
            var p1 = nodes[element.IdNode1 - 1];
            var p2 = nodes[element.IdNode2 - 1];
            if (element.IsQuad4)
            {
                var p3 = nodes[element.IdNode3 - 1];

                var x0p1 = p1.X - p0.X;
                var x1p2 = p2.X - p1.X;
                var x2p3 = p3.X - p2.X;
                var x3p0 = p0.X - p3.X;

                var y0p1 = p1.Y - p0.Y;
                var y1p2 = p2.Y - p1.Y;
                var y2p3 = p3.Y - p2.Y;
                var y3p0 = p0.Y - p3.Y;

                // Each term x_i*dy - y_i*dx equals x_i*y_next - x_next*y_i, so sA is six times the
                // signed area; for a zero-area quad it is zero and the divisions below yield
                // infinity or NaN.
                double sA = 3 * (p0.X * y0p1 - p0.Y * x0p1 + p1.X * y1p2 - p1.Y * x1p2 + p2.X * y2p3 - p2.Y * x2p3 + p3.X * y3p0 - p3.Y * x3p0);

                // Despite its name, cX holds the line integral for the Y coordinate, six times
                // area times centroid Y, and is used as the second component below.
                var cX = -x0p1 * (3 * p0.Y * p0.Y + 3 * p0.Y * y0p1 + y0p1 * y0p1) - x1p2 * (3 * p1.Y * p1.Y + 3 * p1.Y * y1p2 + y1p2 * y1p2)
                        - x2p3 * (3 * p2.Y * p2.Y + 3 * p2.Y * y2p3 + y2p3 * y2p3) - x3p0 * (3 * p3.Y * p3.Y + 3 * p3.Y * y3p0 + y3p0 * y3p0);

                // Both numerators and sA carry the same sign from the winding order, so the
                // quotient is the centroid for either orientation.
                return new System.Windows.Point(
                    (y0p1 * (3 * p0.X * p0.X + 3 * p0.X * x0p1 + x0p1 * x0p1) + y1p2 * (3 * p1.X * p1.X + 3 * p1.X * x1p2 + x1p2 * x1p2) + y2p3 * (3 * p2.X * p2.X + 3 * p2.X * x2p3 + x2p3 * x2p3) + y3p0 * (3 * p3.X * p3.X + 3 * p3.X * x3p0 + x3p0 * x3p0)) / sA,
                    cX / sA
                );
            }
            // For a triangle the centroid is the plain mean of the three corners.
            return new System.Windows.Point((p0.X + p1.X + p2.X) / 3, (p0.Y + p1.Y + p2.Y) / 3);
        }

        /// <summary>
        /// Gets element index and weighting factors for element nodes
        /// </summary>
        /// <param name="p"></param> Point
        /// <returns></returns>
        internal IEnumerable<KeyValuePair<int/*element index*/,double[]/*weighting factors*/>> GetWeightingFactors(System.Windows.Point p)
        {
            // The iterator is lazy and yields one entry per element containing p, so a point on a
            // shared edge or node yields several; Elements2D and Nodes must already be set.
            foreach (var kv in Elements2D)
            {
                double[] weightingFactors;
                var elements = kv.Value;
                var indexes = Elements2DInx[kv.Key];
                var elementCount = elements.Count;
                // Elements are scanned from last to first, so within a region later elements are
                // reported first; indexes[i] matches elements[i] because IndexElements fills them
                // in the same order.
                for (int i = elementCount - 1; i >= 0; i--)
                {
                    if (IsInsideIdw(elements[i], ref p, out weightingFactors))
                    {
                        yield return new KeyValuePair<int, double[]>(indexes[i], weightingFactors);
                    }
                }
            }
        }

        internal void IndexElements(IList<IFemElement2D> elements, IDictionary<IRegion2D, IList<IFemElement2D>> elementsMap, IDictionary<ISegment2D, IList<IPoint3D>> mapSegmentNodes)
        {
            Elements2D = elementsMap;
            SegmentPoints = mapSegmentNodes;
            elements2DInx = new Dictionary<IRegion2D, IList<int>>(elementsMap.Count);
            // Shared across all regions, so each search starts just after the previous hit; when
            // regions list elements in the flat list's order, each lookup succeeds on its first
            // comparison.
            int lastFoundInx = -1;
            
            foreach (var kv in elementsMap)
            {
                var elms = kv.Value;
                var exInx = new int[elms.Count];
                elements2DInx.Add(kv.Key, exInx);
                for (int i = 0; i < elms.Count; i++)
                {
                    // Example: flat list [e0,e1,e2], region A [e0,e1], region B [e2]: searches
                    // start at 0, 1 and 2 and record 0, 1 and 2. After a miss, -1 is stored and
                    // the next search starts at 0.
                    lastFoundInx = IndexOf(elements, elms[i], ++lastFoundInx);
                    exInx[i] = lastFoundInx;
                }
            }
        }

        /// <summary>
        /// Matches by reference, so an equal but distinct element object is not found.
        /// </summary>
        private static int IndexOf(IList<IFemElement2D> elements, IFemElement2D element, int startInx)
        {
            // assumes that start index is the last found -> this should be true
            // if we don't find it from the start -> search from the beginning
            var count = elements.Count;
            // An out-of-range start, including the -1 from an earlier miss, restarts the search at
            // 0; an empty list returns -1.
            if (startInx < 0 || startInx >= count)
            {
                startInx = 0;
            }

            for (int i = startInx; i < count; i++)
            {
                if (ReferenceEquals(elements[i], element))
                {
                    return i;
                }
            }

            // Wraps around to cover the positions before the start, so every element is compared
            // once.
            for (int i = 0; i < startInx; i++)
            {
                if (ReferenceEquals(elements[i], element))
                {
                    return i;
                }
            }

            return -1; // not found
        }

        /// <summary>
        /// Determines if point p is inside triangle ABC
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        internal static bool IsInsideTriangle(ref IPoint3D a, ref IPoint3D b, ref IPoint3D c, ref System.Windows.Point p)
        {
            // https://math.stackexchange.com/questions/51326/determining-if-an-arbitrary-point-lies-inside-a-triangle-defined-by-three-points
            double d1 = (p.Y - a.Y) * (b.X - a.X) - ((p.X - a.X) * (b.Y - a.Y));
            // d1, d2 and d3 are cross products of each edge with the vector from its start to p;
            // their signs tell which side of each edge p lies on.
            double d2 = (p.Y - b.Y) * (c.X - b.X) - ((p.X - b.X) * (c.Y - b.Y));
            double d3 = (p.Y - c.Y) * (a.X - c.X) - ((p.X - c.X) * (a.Y - c.Y));
            // With d2 zero both products below would be zero and pass for any p on the line
            // through b and c, so p is instead limited to the bounding box of segment bc.
            if (d2 == 0)
            {
                bool btwixtX = (b.X <= p.X && p.X <= c.X) || (c.X <= p.X && p.X <= b.X);
                bool btwixtY = (b.Y <= p.Y && p.Y <= c.Y) || (c.Y <= p.Y && p.Y <= b.Y);
                return btwixtX && btwixtY;
            }

            // Example a=(0,0), b=(1,0), c=(0,1), p=(0.25,0.25): d1=0.25, d2=0.5, d3=0.25, all one
            // sign, so inside; a zero d1 or d3 puts p on an edge and still counts.
            return d1 * d2 >= 0 && d2 * d3 >= 0;
        }

        /// <summary>
        /// Gets element index in Model.Elements array and Weighting factors
        /// if it is inside of this element.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        internal bool IsInsideAverage(IFemElement2D e, ref System.Windows.Point p, out double[] weights)
        {
            weights = null;
            bool inside = false;
            var nodes = Nodes;
            IPoint3D pA = nodes[e.IdNode0 - 1];
            IPoint3D pB = nodes[e.IdNode1 - 1];
            IPoint3D pC = nodes[e.IdNode2 - 1];
            if (e.IsQuad4)
            {

                IPoint3D pD = nodes[e.IdNode3 - 1];
                // The quad is split along the diagonal from node 0 to node 2 into triangles ABC
                // and ACD.
                if (IsInsideTriangle(ref pA, ref pB, ref pC, ref p) || IsInsideTriangle(ref pA, ref pC, ref pD, ref p))
                {
                    inside = true;
                    weights = new double[] { 0.25D, 0.25D, 0.25D, 0.25D };
                }
            }
            else if (IsInsideTriangle(ref pA, ref pB, ref pC, ref p))
            {
                inside = true;
                var k = 1D / 3D;
                // The fourth weight is zero so callers always get four weights, one per possible
                // node.
                weights = new double[] { k, k, k, 0 };
            }

            return inside;
        }
        
        private bool IsInsideIdw(IFemElement2D e, ref System.Windows.Point p, out double[] weights)
        {
            weights = null;
            bool inside = false;
            var nodes = Nodes;
            IPoint3D pA = nodes[e.IdNode0 - 1];
            IPoint3D pB = nodes[e.IdNode1 - 1];
            IPoint3D pC = nodes[e.IdNode2 - 1];
            if (e.IsQuad4)
            {
                IPoint3D pD = nodes[e.IdNode3 - 1];
                if (IsInsideTriangle(ref pA, ref pB, ref pC, ref p) || IsInsideTriangle(ref pA, ref pC, ref pD, ref p))
                {
                    inside = true;
                    var pA_ = new System.Windows.Point(pA.X, pA.Y);
                    var pB_ = new System.Windows.Point(pB.X, pB.Y);
                    var pC_ = new System.Windows.Point(pC.X, pC.Y);
                    var pD_ = new System.Windows.Point(pD.X, pD.Y);
                    double length1 = (p - pA_).Length;
                    double length2 = (p - pB_).Length;
                    double length3 = (p - pC_).Length;
                    double length4 = (p - pD_).Length;
                    // at a node -> use a very large weight
                    length1 = length1 == 0 ? 1e+10 : 1D / length1;
                    length2 = length2 == 0 ? 1e+10 : 1D / length2;
                    length3 = length3 == 0 ? 1e+10 : 1D / length3;
                    length4 = length4 == 0 ? 1e+10 : 1D / length4;
                    var sum = length1 + length2 + length3 + length4;
                    // Dividing by the sum makes the weights add up to 1.
                    weights = new double[] { length1 / sum, length2 / sum, length3 / sum, length4 / sum };
                }
            }
            else if (IsInsideTriangle(ref pA, ref pB, ref pC, ref p))
            {
                inside = true;
                var pA_ = new System.Windows.Point(pA.X, pA.Y);
                var pB_ = new System.Windows.Point(pB.X, pB.Y);
                var pC_ = new System.Windows.Point(pC.X, pC.Y);

                double length1 = (p - pA_).Length;
                double length2 = (p - pB_).Length;
                double length3 = (p - pC_).Length;
                // at a node -> use a very large weight
                length1 = length1 == 0 ? 1e+10 : 1D / length1;
                length2 = length2 == 0 ? 1e+10 : 1D / length2;
                length3 = length3 == 0 ? 1e+10 : 1D / length3;
                var sum = length1 + length2 + length3;
                // Example A(0,0), B(2,0), C(0,2), p=(1,0): inverses 1, 1, 0.447, sum 2.447,
                // weights 0.409, 0.409, 0.183, 0.
                weights = new double[] { length1 / sum, length2 / sum, length3 / sum, 0 };
            }

            return inside;
        }
    }
}
