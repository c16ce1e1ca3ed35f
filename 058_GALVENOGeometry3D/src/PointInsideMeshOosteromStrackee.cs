/*
 * Decides whether a point lies inside the closed surface formed by a set of triangle meshes. Each
 * public overload first casts rays through GeomOperationSolidMesh3D.IsInsideMesh and returns at
 * once if they all agree. When the rays disagree, it treats a point on any mesh surface as inside.
 * Otherwise it sums the solid angle the triangles subtend at the point and compares that sum with
 * 0 and 4π. If the sum is near neither value, a majority of further ray tests decides. Nothing is
 * stored between calls.
 */
namespace GALVENO.Geometry3D
{
    using GALVENO.Geometry3D;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Point-in-closed-surface test. Rays in several directions vote first; when
    /// they disagree, the total solid angle subtended by the mesh triangles decides
    /// (~0 outside, ~4*pi inside). If that is not conclusive, the majority of the
    /// ray votes decides.
    /// </summary>
    public static class PointInsideMeshOosteromStrackee
    {
        /// <summary>
        /// Default distance tolerance for the ray tests, the on-surface test and the zero-length
        /// checks in the solid-angle sum.
        /// </summary>
        const double OosteromArrayTolerance = 1e-5;

        /// <summary>Total solid angle within this distance of 4*pi means "inside", within this distance of 0 means "outside".</summary>
        const double OosteromInsideThreshold = 4 * System.Math.PI * 1e-4;

        /// <summary>
        /// Ten-direction overload: the six axis directions plus four normalized diagonals are tried
        /// before any fallback.
        /// </summary>
        public static bool IsInside(
            IList<ISurfaceMesh> surfaceMeshes,
            IPoint3D point,
            double tolerance = OosteromArrayTolerance,
            double determinantTolerance = 1e-10)
        {
            // With no meshes there is no enclosed volume, so the point counts as outside.
            if (surfaceMeshes == null || surfaceMeshes.Count == 0)
            {
                return false;
            }

            var orthoRays = new[]
            {
                new Vector3D(1, 0, 0), new Vector3D(-1, 0, 0),
                new Vector3D(0, 1, 0), new Vector3D(0, -1, 0),
                new Vector3D(0, 0, 1), new Vector3D(0, 0, -1),
                new Vector3D(1, 1, 1).Normalize, new Vector3D(-1, 1, 1).Normalize,
                new Vector3D(1, -1, 1).Normalize, new Vector3D(1, 1, -1).Normalize
            };
            // Only the distinct outcomes are kept, so a set of size one means all ten rays agreed.
            var preliminaryResults = new HashSet<bool>();
            for (int i = 0; i < orthoRays.Length; i++)
            {
                preliminaryResults.Add(GeomOperationSolidMesh3D.IsInsideMesh(surfaceMeshes, point, orthoRays[i], tolerance, determinantTolerance));
            }

            // A single distinct outcome means unanimous rays, and the costlier solid-angle sum is
            // skipped.
            if (preliminaryResults.Count == 1)
            {
                return preliminaryResults.First();
            }

            // Points on the surface count as inside. Checking this before the solid-angle sum
            // keeps boundary points away from its unstable near-vertex cases.
            if (IsPointOnSurface(surfaceMeshes, point, tolerance))
            {
                return true;
            }

            double totalSolidAngle = GetTotalSolidAngle(surfaceMeshes, point, tolerance);
            // Distances from the two values expected for a closed mesh: 4π when enclosed, 0 when
            // not.
            double distToInside = System.Math.Abs(totalSolidAngle - (4 * System.Math.PI));
            double distToOutside = System.Math.Abs(totalSolidAngle - 0);
            // The band is 4π·1e-4 ≈ 0.00126. For example, a sum of 12.5660 is about 0.0004 from
            // 4π, so the point is inside.
            double insideOutsideBand = OosteromInsideThreshold;

            if (distToInside < insideOutsideBand)
            {
                return true;
            }

            if (distToOutside < insideOutsideBand)
            {
                return false;
            }

            // A sum in neither band, such as about 8π when two closed meshes both enclose the
            // point, is left to the ten-ray vote.
            return MajorityRayVote(surfaceMeshes, point, tolerance, determinantTolerance);
        }

        /// <summary>
        /// Single-direction overload: it also returns the hits found along the caller's ray.
        /// </summary>
        public static bool IsInside(
            IList<ISurfaceMesh> surfaceMeshes,
            IPoint3D point,
            Vector3D rayDirection,
            out IList<IPoint3D> intersections,
            double tolerance = OosteromArrayTolerance,
            double determinantTolerance = 1e-10)
        {
            // The out parameter is set before the early return, so callers always receive a list,
            // even for empty input.
            intersections = new List<IPoint3D>();
            if (surfaceMeshes == null || surfaceMeshes.Count == 0)
            {
                return false;
            }

            var primary = rayDirection;
            // A zero-length direction cannot be normalized, so the +X axis is used in its place.
            if (primary.Magnitude.IsZero(tolerance))
            {
                primary = new Vector3D(1, 0, 0);
            }

            primary = primary.Normalize;

            bool firstInside = GeomOperationSolidMesh3D.IsInsideMesh(
                surfaceMeshes,
                point,
                primary,
                out var firstIntersections,
                tolerance,
                determinantTolerance);

            // Only the hits from the primary ray are reported; the other rays in this method
            // affect just the verdict.
            intersections = firstIntersections ?? new List<IPoint3D>();

            // Exact opposite of the primary ray. Agreement between the two directions is taken as
            // conclusive.
            var secondDirection = new Vector3D(-primary.DirectionX, -primary.DirectionY, -primary.DirectionZ);
            bool secondInside = GeomOperationSolidMesh3D.IsInsideMesh(
                surfaceMeshes,
                point,
                secondDirection,
                tolerance,
                determinantTolerance);

            if (firstInside == secondInside)
            {
                return firstInside;
            }

            if (IsPointOnSurface(surfaceMeshes, point, tolerance))
            {
                return true;
            }

            double totalSolidAngle = GetTotalSolidAngle(surfaceMeshes, point, tolerance);
            double tsDistToInside = System.Math.Abs(totalSolidAngle - (4 * System.Math.PI));
            double tsDistToOutside = System.Math.Abs(totalSolidAngle - 0);
            double tsOutsideBand = OosteromInsideThreshold;

            if (tsDistToInside < tsOutsideBand)
            {
                return true;
            }

            if (tsDistToOutside < tsOutsideBand)
            {
                return false;
            }

            Vector3D perpendicularBasis;
            // Of the X and Y axes, the one with the smaller share of the primary direction is
            // picked. This keeps it far from parallel, so the projection below cannot vanish. A
            // ray along Z, for example, picks Y.
            if (System.Math.Abs(primary.DirectionX) < System.Math.Abs(primary.DirectionY))
            {
                perpendicularBasis = new Vector3D(1, 0, 0);
            }
            else
            {
                perpendicularBasis = new Vector3D(0, 1, 0);
            }

            // Removing the component along the primary ray leaves a unit vector perpendicular to
            // it.
            perpendicularBasis = (perpendicularBasis - primary * ((perpendicularBasis | primary) / (primary | primary))).Normalize;
            // The cross product gives a third direction, perpendicular to both the primary ray and
            // the basis vector.
            var crossRay = (primary * perpendicularBasis).Normalize;

            // Five rays: the primary, its opposite, and three tilted about 2.9° (atan 0.05) off
            // these two. The tilted rays cross the mesh at slightly different places.
            var testVectors = new[]
            {
                primary,
                new Vector3D(-primary.DirectionX, -primary.DirectionY, -primary.DirectionZ),
                (primary + 0.05 * perpendicularBasis).Normalize,
                (primary + 0.05 * crossRay).Normalize,
                (new Vector3D(-primary.DirectionX, -primary.DirectionY, -primary.DirectionZ) + 0.05 * perpendicularBasis).Normalize
            };

            int votesInside = 0;
            int votesOutside = 0;
            for (int i = 0; i < testVectors.Length; i++)
            {
                bool inside = GeomOperationSolidMesh3D.IsInsideMesh(
                    surfaceMeshes,
                    point,
                    testVectors[i],
                    tolerance,
                    determinantTolerance);
                if (inside)
                {
                    votesInside++;
                }
                else
                {
                    votesOutside++;
                }
            }

            // Five votes can never tie, so the ≥ only matters in form here.
            return votesInside >= votesOutside;
        }

        /// <summary>
        /// Solid angle of each mesh triangle seen from the point:
        ///   x = |u| |v| |w| + (v·w) |u| + (w·u) |v| + (u·v) |w|
        ///   y = (u x v) · w
        ///   S  = 2 * atan2(y, x)
        /// The absolute value of the sum over all triangles is returned.
        /// Result ≈ 0 for a point strictly outside a closed mesh, ≈ 4π inside.
        /// A point coinciding with a vertex gives 4π.
        /// </summary>
        static double GetTotalSolidAngle(
            IList<ISurfaceMesh> surfaceMeshes,
            IPoint3D point,
            double tolerance)
        {
            // Per-triangle angles are signed by winding, so for a closed mesh they add up to about
            // ±4π inside and cancel to about 0 outside.
            double totalSolidAngle = 0.0;

            foreach (var surfaceMesh in surfaceMeshes)
            {
                foreach (var triangle in surfaceMesh.Triangles)
                {
                    var p0 = surfaceMesh.Vertices[triangle.Vertex1];
                    var p1 = surfaceMesh.Vertices[triangle.Vertex2];
                    var p2 = surfaceMesh.Vertices[triangle.Vertex3];

                    var u = GeomOperation.Subtract(p0, point);
                    var v = GeomOperation.Subtract(p1, point);
                    var w = GeomOperation.Subtract(p2, point);

                    double lenU = u.Magnitude;
                    double lenV = v.Magnitude;
                    double lenW = w.Magnitude;
                    // A point within tolerance of any vertex makes that triangle's angle
                    // undefined. It returns 4π, which the callers read as inside.
                    if (lenU.IsZero(tolerance) || lenV.IsZero(tolerance) || lenW.IsZero(tolerance))
                    {
                        return 4 * System.Math.PI;
                    }

                    double uv = u | v;
                    double vw = v | w;
                    double wu = w | u;
                    double scalarTriple = (u * v) | w;

                    // x is the denominator term of the triangle solid-angle formula, built from
                    // the lengths and the pairwise dot products.
                    double x = lenU * lenV * lenW + uv * lenW + vw * lenU + wu * lenV;
                    // atan2 keeps the correct quadrant when x is negative, so a single large
                    // triangle can contribute up to ±2π.
                    double partialTriangleArea = 2 * System.Math.Atan2(scalarTriple, x);

                    totalSolidAngle += partialTriangleArea;
                }
            }

            // The absolute value makes outward- and inward-wound meshes give the same positive
            // total.
            return System.Math.Abs(totalSolidAngle);
        }

        /// <summary>
        /// Returns true as soon as any one mesh reports the point on its surface.
        /// </summary>
        static bool IsPointOnSurface(IList<ISurfaceMesh> meshes, IPoint3D p, double tol)
        {
            foreach (var mesh in meshes)
            {
                if (GeomOperationSolidMesh3D.IsPointOnSurfaceMesh(mesh, p, tol))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same ten directions as the first overload's preliminary pass. With an even
        /// count, a 5–5 split is possible and counts as inside.
        /// </summary>
        static bool MajorityRayVote(
            IList<ISurfaceMesh> surfaceMeshes,
            IPoint3D point,
            double tolerance,
            double determinantTolerance)
        {
            var directions = new[]
            {
                new Vector3D(1, 0, 0), new Vector3D(-1, 0, 0),
                new Vector3D(0, 1, 0), new Vector3D(0, -1, 0),
                new Vector3D(0, 0, 1), new Vector3D(0, 0, -1),
                new Vector3D(1, 1, 1).Normalize, new Vector3D(-1, 1, 1).Normalize,
                new Vector3D(1, -1, 1).Normalize, new Vector3D(1, 1, -1).Normalize
            };
            int insideVotes = 0;
            int outsideVotes = 0;

            foreach (var direction in directions)
            {
                bool inside = GeomOperationSolidMesh3D.IsInsideMesh(
                    surfaceMeshes,
                    point,
                    direction,
                    tolerance,
                    determinantTolerance);

                if (inside)
                {
                    insideVotes++;
                }
                else
                {
                    outsideVotes++;
                }
            }

            return insideVotes >= outsideVotes;
        }
    }
}
