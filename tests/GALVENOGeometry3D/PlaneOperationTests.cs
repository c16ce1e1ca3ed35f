using System;
using System.Linq;
using GALVENO.Geometry3D;
using Xunit;

namespace Tests.GALVENOGeometry3D
{
	public class PlaneOperationTests
	{
		[Fact]
		public void Area_vector_is_the_normal_with_the_enclosed_area_and_fails_without_area()
		{
			var a = new Point3D(0, 0, 0);
			var b = new Point3D(4, 0, 0);
			var c = new Point3D(4, 0, 3);
			var d = new Point3D(0, 0, 3);
			var wall = new PolyLine3D(new ISegment3D[] { new LineSegment3D(a, b), new LineSegment3D(b, c), new LineSegment3D(c, d), new LineSegment3D(d, a) });
			var area = new Vector3D();
			Assert.True(GeomOperation.GetAreaVector(wall, ref area));
			Assert.Equal(12, area.Magnitude, 9);
			Assert.Equal(-12, area.DirectionY, 9);

			var flat = new PolyLine3D(new ISegment3D[] { new LineSegment3D(a, b), new LineSegment3D(b, a) });
			Assert.False(GeomOperation.GetAreaVector(flat, ref area));

			// the plane's own system: AxisZ the normal, AxisX horizontal
			Matrix44 lcs = GeomOperation.GetLCSMatrix(area);
			Assert.Equal(-1, lcs.AxisZ.DirectionY, 9);
			Assert.Equal(0, lcs.AxisX.DirectionZ, 9);
		}

		[Fact]
		public void Arcs_are_split_into_lines_turning_at_most_the_given_angle()
		{
			// half circle of radius 1 about the origin, then a line back
			var arc = new ArcSegment3D(new Point3D(1, 0, 0), new Point3D(0, 1, 0), new Point3D(-1, 0, 0));
			var polyline = new PolyLine3D(new ISegment3D[] { arc, new LineSegment3D(arc.EndPoint, arc.StartPoint) });

			IPolyLine3D lines = polyline.GetLinearSegments(0.3);

			// ceil(pi / 0.3) = 11 pieces of the arc and the line
			Assert.Equal(12, lines.Segments.Count);
			Assert.All(lines.Segments, s => Assert.Equal(SegmentType.Line, s.SegmentType));
			Assert.All(lines.Segments.Take(11), s => Assert.Equal(1, Math.Sqrt(s.EndPoint.X * s.EndPoint.X + s.EndPoint.Y * s.EndPoint.Y), 9));
			Assert.Equal(-1, lines.Segments[10].EndPoint.X, 9);
		}
	}
}
