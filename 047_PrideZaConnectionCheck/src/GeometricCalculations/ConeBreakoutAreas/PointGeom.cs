using System.Collections.Generic;
using System;
using GALVENO.Geometry3D;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheck.GeometryCalculations;

namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    /// <summary>
    /// A point on a concrete block face together with its perpendicular distance to each outline
    /// edge.
    /// </summary>
    public class PointGeom
    {
        //point will hace its distance from its edge 
        public IPoint3D Point { get; set; }

        public IList<ISegment3D> segments { get; set; }

        public IDictionary<ISegment3D, double> EdgeDistances { get; set; }

        public PointGeom(IPoint3D point, IList<ISegment3D> segments)
        {
            this.Point = point;
            this.segments = segments;
            EdgeDistances = new Dictionary<ISegment3D, double>();
        }

        public void CalculateEdgeDistances()
        {
            var edge = new PolyLine3D(this.segments);
            var vector = new Vector3D();
            // The outline normal is used below to get, for each edge, the in-plane direction
            // perpendicular to it.
            GeomOperation.GetNormal(edge, ref vector);

            foreach (ISegment3D segment in segments)
            {
                // Edge direction crossed with the face normal gives the in-plane direction
                // perpendicular to the edge, along which distance is measured.
                Vector3D collinearSegmentVector = AnalyticGeometryCalculator.GetVectorFromSegment(segment) * vector;
                //for now we suppose the point is coplanar to the concreteblock
                //the algorithms would probably behave unpredictably
                //for the points not in the concrete block face plane
                IPoint3D shortestEdgePoint = GeomOperation.GetNearestPoint(new PolyLine3D(new List<ISegment3D> {segment}), this.Point);
                // Projecting onto that perpendicular gives the distance to the edge's line. For
                // example, a point 0.2 from an edge gives 0.2 even when the nearest point found is
                // an end point off to the side.
                double distance = Math.Abs(AnalyticGeometryCalculator.GetVectorFromPoints(this.Point, shortestEdgePoint) | collinearSegmentVector.Normalize);
                // Add throws if the same segment appears twice, and also on a second call, because
                // the dictionary is never cleared.
                EdgeDistances.Add(segment, distance);
            }
        }
    }
}
