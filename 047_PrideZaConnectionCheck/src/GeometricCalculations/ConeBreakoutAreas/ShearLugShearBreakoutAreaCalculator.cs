/*
 * Computes, for each edge segment of a concrete block outline, a projected breakout area for a
 * shear lug, with the lug's own shear area subtracted. GetSegmentProjectionAreas drives
 * everything. It rebuilds the lug's four corner points in global coordinates with their distances
 * to every segment, then computes the lug length reduced by the base plate thickness. For each
 * segment it then takes the two corners closest to that edge, derives a width H along the edge and
 * a capped depth, and multiplies them. The fields hold state between these steps, so the
 * per-segment loop depends on the two preparation calls running first.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    public class ShearLugShearBreakoutAreaCalculator
    {
        IShearIron shearIron { get; set; }
        IOpenAnchorGrid anchorGrid { get; set; }
        double crtBlockDepth { get; set; }
        IList<ISegment3D> segments { get; set; }

        IList<PointGeom> pointGeoms { get; set; }

        double shearLugLengthReduced { get; set; }

        public ShearLugShearBreakoutAreaCalculator(IShearIron shearIron, IOpenAnchorGrid anchorGrid, IConcreteBlock crtBlock)
        {
            this.shearIron = shearIron;
            this.anchorGrid = anchorGrid;
            // Only the block depth and its outline segments are kept from the block.
            this.crtBlockDepth = crtBlock.Depth;
            this.segments = crtBlock.Geometry.Outline.Segments.ToList();
            this.pointGeoms = new List<PointGeom>();
        }

        private void GetShearIronLengthReduced()
        {
            // A missing base plate contact or a negative thickness counts as zero; for example, a
            // length of 100 and a thickness of 20 give a reduced length of 80.
            double baseplateThickness = anchorGrid.BasePlateContact != null ? 
                Math.Max(anchorGrid.BasePlateContact.Thickness, 0) : 0;
            shearLugLengthReduced = shearIron.Length - baseplateThickness;
        }

        private void CreatePointGeoms()
        {
            // Cleared so repeated calls do not accumulate corners from earlier runs.
            pointGeoms.Clear();
            foreach (var vertexInIronLCS in ConvertRectToVertices(shearIron))
            {
                var vertexInGCS = anchorGrid.LCS.TransformToGCS(vertexInIronLCS);
                var shearIronVertexPointGeom = new PointGeom(vertexInGCS, segments);
                // Edge distances must be filled here, because GetSegmentCriticalVertices reads
                // EdgeDistances for each segment.
                shearIronVertexPointGeom.CalculateEdgeDistances();
                pointGeoms.Add(shearIronVertexPointGeom);
            }
        }

        public static IList<IPoint3D> ConvertRectToVertices(IShearIron shearIron)
        {
            // The corners follow the order bottom-left, bottom-right, top-right, top-left of the
            // cross-section bounds, each rotated by the iron's rotation before being used as a 3D
            // point.
            var rect = shearIron.CrossSection.Bounds;
            var angle = shearIron.Rotation;
            return new List<IPoint3D>
            {
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.BottomLeft), angle)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.BottomRight), angle)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.TopRight), angle)),
                AnalyticGeometryCalculator.ConvertPointToIPoint3D(AnalyticGeometryCalculator.TransformPoint(AnalyticGeometryCalculator.ConvertPointToIPoint3D(rect.TopLeft), angle))
            };
        }

        private Tuple<IPoint3D, IPoint3D> GetSegmentCriticalVertices(ISegment3D segment)
        {
            // Corners are sorted by their distance to this edge, and the two nearest are returned;
            // this needs at least two corners, and CreatePointGeoms supplies four.
            var criticalVertices = pointGeoms
                .OrderBy(p => p.EdgeDistances[segment])
                .ToList();
            return new Tuple<IPoint3D, IPoint3D>(criticalVertices[0].Point, criticalVertices[1].Point);
        }

        public IDictionary<ISegment3D, double> GetSegmentProjectionAreas()
        {
            IDictionary<ISegment3D, double> segProjectionAreas = new Dictionary<ISegment3D, double>();
            CreatePointGeoms();
            GetShearIronLengthReduced();

            var anchorGridNorm = default(Vector3D);
            GeomOperation.GetNormal(this.anchorGrid.ConcreteBlock.Geometry.Outline, ref anchorGridNorm);

            foreach (var segment in segments)
            {
                var vector = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                var areaPlaneNormal = (vector * anchorGridNorm);

                var vertices = GetSegmentCriticalVertices(segment);
                var x = AnalyticGeometryCalculator.GetVectorFromPoints(vertices.Item1, vertices.Item2);
                var a = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, vertices.Item1);
                var b = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, vertices.Item2);
                // Of the two critical corners, the one whose offset from the segment start has the
                // smaller component along the edge is chosen; the block below does the same from
                // the segment end.
                var segMinXVector = Math.Abs(a | vector.Normalize) < Math.Abs(b | vector.Normalize) ? a : b;

                var c = AnalyticGeometryCalculator.GetVectorFromPoints(segment.EndPoint, vertices.Item1);
                var d = AnalyticGeometryCalculator.GetVectorFromPoints(segment.EndPoint, vertices.Item2);
                var segMaxXVector = Math.Abs(c | vector.Normalize) < Math.Abs(d | vector.Normalize) ? c : d;

                var y1 = Math.Abs(segMinXVector | areaPlaneNormal.Normalize);
                var y2 = Math.Abs(segMaxXVector | areaPlaneNormal.Normalize);

                // Each side extension is the along-edge offset capped by the corner's offset along
                // areaPlaneNormal. For example, an along-edge offset of 300 with y1 = 100 gives
                // 100, and an offset of 40 with y2 = 100 gives 40. With a lug width of 50 along
                // the edge, H = 100 + 50 + 40 = 190.
                var h1h2 = Math.Min(Math.Abs(segMinXVector | vector.Normalize), y1);
                var h3h4 = Math.Min(Math.Abs(segMaxXVector| vector.Normalize), y2);
                var H = h1h2 + Math.Abs(x | vector.Normalize) + h3h4;

                // effecive anchor distance - the effecive embedment deth is min of critical ed and length of reduced anchor
                var Ces1Ces2 = Math.Min(Math.Min(y1, y2) + shearLugLengthReduced, crtBlockDepth);

                // Continuing the example with a reduced length of 80 and a block depth of 150,
                // Ces1Ces2 = min(100 + 80, 150) = 150, so the area is 190 × 150 = 28500.
                double segmentProjectionArea = H * Ces1Ces2;

                // shear area of iron is overlapping Ach regards formulae on the page 10 of SH373 guide v1.1.pdf
                // subtract shear ares of iron from segment projection area
                double segmentSubtractShearIron = Math.Abs(x | vector.Normalize) * shearLugLengthReduced;

                // With the example values, 28500 − 50 × 80 = 24500 is stored; a segment that
                // appears twice in the outline list makes Add throw.
                segProjectionAreas.Add(segment, segmentProjectionArea - segmentSubtractShearIron);
            }

            return segProjectionAreas;
        }
    }
}
