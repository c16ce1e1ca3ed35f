/*
 * Builds the edge curves of a surface member shifted along the surface normal by its Z
 * eccentricity. The normal is found from the start nodes of the edges, turned to a fixed preferred
 * direction, and scaled by the eccentricity in meters. Every node of every edge is moved by that
 * same vector. When the eccentricity is negligible, the edges are returned with their original
 * nodes.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using AnalysisDataModel.Extensions;
    using AnalysisDataModel.StructuralElements;
    using AnalysisDataModel.Subtypes;
    using Infrastructure.Geometry;
    using MathNet.Spatial.Euclidean;
    using Shared.Models.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class SurfaceEccentricityRepositionService : ISurfaceEccentricityRepositionService
    {
        public IReadOnlyList<Curve<ICoordinate>> GetEccentricityPositions(StructuralSurfaceMember surface)
        {
            UnitsNet.Length eccentricityZ = surface.AnalysisEccentricityZ;
            // Eccentricities within 0.01 mm of zero are treated as none, so no normal is computed
            // for them.
            if (Math.Abs(eccentricityZ.Millimeters) > 0.01)
            {
                // Each edge contributes one point, its start node, to the polygon used for the
                // normal. The normal step indexes the first two entries directly.
                var shape = surface.Edges.Select(item => item.NodeStart)
                    .Select(item => item.ToGeometryPoint())
                    .Select(this.ToVector3D)
                    .ToArray();
                UnitVector3D shapeNormalizedVector = this.CalculateNormalizedVectorInCorrectDirection(shape);
                // For example, an eccentricity of 200 mm with normal (0, 0, 1) gives a shift of
                // (0, 0, 0.2) m.
                Vector3D displacementVector = eccentricityZ.Meters * shapeNormalizedVector;

                // Each shifted node gets a fresh GUID string as its identifier, so the new
                // coordinates never share an id with the original nodes.
                return surface.Edges.Select(curve =>
                    new Curve<ICoordinate>(
                        curve.GeometricalShape,
                        curve.Nodes.Select(node => new Vector3D(node.X.Meters, node.Y.Meters, node.Z.Meters) + displacementVector)
                        .Select((displacedVector) =>
                            new Coordinate(
                                Guid.NewGuid().ToString(),
                        UnitsNet.Length.FromMeters(displacedVector.X),
                        UnitsNet.Length.FromMeters(displacedVector.Y),
                        UnitsNet.Length.FromMeters(displacedVector.Z)))
                        .ToArray()))
                    .ToArray();
            }
            else
            {
                // Unshifted edges reuse the original node objects, cast to ICoordinate and wrapped
                // in new curves with the same shape.
                return surface.Edges.Select(edge=> new Curve<ICoordinate>(edge.GeometricalShape, edge.Nodes.Cast<ICoordinate>().ToArray())).ToArray();
            }
        }

        private Vector3D ToVector3D(Point point) =>
            new Vector3D(point.X.Meters, point.Y.Meters, point.Z.Meters);

        private UnitVector3D CalculateNormalizedVectorInCorrectDirection(IReadOnlyList<Vector3D> shape)
        {
            // The sum is only proportional to the normal, and it is normalised after its sign has
            // been fixed.
            Vector3D sum = CalculateNormalizedVector(shape);
            Vector3D sumInRightDirection = NegateVectorIfInWrongDirection(sum);
            return sumInRightDirection.Normalize();
        }

        /// <summary>
        /// Sums cross products over a fan of triangles from the first point. For points a, b, c, d
        /// it adds (b−a)×(c−a) and (c−a)×(d−a), giving a vector normal to a planar polygon whose
        /// length is twice its area. For example, the unit square (0,0,0), (1,0,0), (1,1,0),
        /// (0,1,0) gives (0,0,1)+(0,0,1)=(0,0,2).
        /// </summary>
        private Vector3D CalculateNormalizedVector(IReadOnlyList<Vector3D> shape)
        {
            // https://math.stackexchange.com/a/3207307/163370
            Vector3D a = shape[0];
            Vector3D b = shape[1];

            var sum = new Vector3D(0, 0, 0);
            for (int index = 2; index < shape.Count; index++)
            {
                Vector3D c = shape[index];
                sum += (b - a).CrossProduct(c - a);
                b = c;
            }

            return sum;
        }

        private static Vector3D NegateVectorIfInWrongDirection(Vector3D sum)
        {
            // The sign is fixed by the first component larger than 1e-5 in magnitude, checked in
            // the order Z, X, Y, which is made positive. A surface therefore gets the same normal
            // whatever its edge winding, and (0, 0, −2) becomes (0, 0, 2).
            if (Math.Abs(sum.Z) > 1e-5)
            {
                return sum.Z < 0
                    ? sum.Negate()
                    : sum;
            }
            else if (Math.Abs(sum.X) > 1e-5)
            {
                return sum.X < 0
                    ? sum.Negate()
                    : sum;
            }
            else
            {
                return sum.Y < 0
                    ? sum.Negate()
                    : sum;
            }
        }
    }
}
