using System;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using Xunit;

namespace Tests.GALVENOGeometry3D
{
	public class GeometryCoreTests
	{
		[Fact]
		public void PointGoesToLocalSystemAndBack()
		{
			// Local system at (1,2,3) turned 90 degrees about global Z: local x is global y.
			var lcs = new Matrix44(new Point3D(1, 2, 3), new Vector3D(0, 1, 0), new Vector3D(-1, 0, 0));
			IPoint3D local = lcs.TransformToLCS((IPoint3D)new Point3D(1, 5, 4));
			Assert.Equal(3, local.X, 9);
			Assert.Equal(0, local.Y, 9);
			Assert.Equal(1, local.Z, 9);
			IPoint3D global = lcs.TransformToGCS(local);
			Assert.Equal(5, global.Y, 9);

			lcs.Rotate(Math.PI / 2, new Vector3D(0, 0, 1));
			Assert.Equal(-1, lcs.AxisX.DirectionX, 9);
		}

		[Fact]
		public void ArcLengthPointsAndPositions()
		{
			// Quarter circle of radius 2 about the origin in the XY plane.
			var r = Math.Sqrt(2);
			var arc = new ArcSegment3D(new Point3D(2, 0, 0), new Point3D(r, r, 0), new Point3D(0, 2, 0));
			Assert.Equal(Math.PI, GeomOperation.GetLength(arc), 9);

			var line = new LineSegment3D(arc.EndPoint, new Point3D(-3, 2, 0));
			var polyline = new PolyLine3D(new ISegment3D[] { arc, line });
			Assert.Equal(Math.PI + 3, GeomOperation.GetLength(polyline), 9);

			IPoint3D middleOfArc = GeomOperation.GetPointOnPolyLine(polyline, Math.PI / 2 / (Math.PI + 3));
			Assert.Equal(r, middleOfArc.X, 9);
			Assert.Equal(r, middleOfArc.Y, 9);

			double position = 0;
			Assert.True(GeomOperation.GetRelativePosition(polyline, new Point3D(-1.5, 2, 0), ref position));
			Assert.Equal((Math.PI + 1.5) / (Math.PI + 3), position, 9);
			Assert.False(GeomOperation.GetRelativePosition(polyline, new Point3D(0, 0, 0), ref position));
		}

		[Fact]
		public void RegionInItsPlaneAndPointInside()
		{
			// Rectangle 4 x 2 with a 1 x 1 opening, standing in the global XZ plane.
			var region = new Region3D(Rectangle(0, 0, 4, 2));
			region.AddOpening(Rectangle(1, 0.5, 2, 1.5));
			IRegion2D flat = GeomOperation.ConvertTo2D(region);
			var outline = new Polygon2D();
			outline.Add(flat.Outline.StartPoint);
			foreach (var segment in flat.Outline.Segments)
			{
				outline.Add(segment.EndPoint);
			}

			Assert.Equal(8, Math.Abs(outline.Area), 9);
			Assert.Equal(12, flat.Outline.Length, 9);
			Assert.Equal(IntersectionResults.Inside, GeomOperation.IsPointOn(region, new Point3D(3, 0, 1), 1e-6));
			Assert.Equal(IntersectionResults.OnInSideOpening, GeomOperation.IsPointOn(region, new Point3D(1.5, 0, 1), 1e-6));
			Assert.Equal(IntersectionResults.OnBorderCurve, GeomOperation.IsPointOn(region, new Point3D(4, 0, 1), 1e-6));
			Assert.Equal(IntersectionResults.Outside, GeomOperation.IsPointOn(region, new Point3D(3, 0.5, 1), 1e-6));
		}

		private static PolyLine3D Rectangle(double x0, double z0, double x1, double z1)
		{
			var a = new Point3D(x0, 0, z0);
			var b = new Point3D(x1, 0, z0);
			var c = new Point3D(x1, 0, z1);
			var d = new Point3D(x0, 0, z1);
			return new PolyLine3D(new ISegment3D[] { new LineSegment3D(a, b), new LineSegment3D(b, c), new LineSegment3D(c, d), new LineSegment3D(d, a) });
		}
	}
}
