using System.Collections.Generic;
using GALVENO.Geometry3D;
using Xunit;

namespace Tests.GALVENOGeometry3D
{
	public class GeometryHelpersTests
	{
		[Fact]
		public void PointOnLineFollowsPositionAndCoordinates()
		{
			// L-shaped polyline (0,0,0)-(4,0,0)-(4,3,0), length 7.
			var a = new Point3D(0, 0, 0);
			var b = new Point3D(4, 0, 0);
			var polyline = new PolyLine3D(new ISegment3D[] { new LineSegment3D(a, b), new LineSegment3D(b, new Point3D(4, 3, 0)) });

			var point = new PointOnLine(polyline, 0.5);
			Assert.Equal(3.5, point.X, 9);
			Assert.Equal(0, point.Y, 9);

			// 5 measured from the end is 2 from the start.
			var fromEnd = new PointOnLine(polyline, 5, false, false);
			Assert.Equal(2, fromEnd.X, 9);
			Assert.Equal(2.0 / 7, fromEnd.RelativePositionFromStart, 9);

			// Moving the point onto the second leg moves its position; off the line it stays.
			point.Y = 1;
			Assert.Equal(0.5, point.Position, 9);
			point.X = 4;
			Assert.Equal(5.0 / 7, point.Position, 9);
			point.Z = 1;
			Assert.Equal(5.0 / 7, point.Position, 9);
		}

		[Fact]
		public void PointMeasuredFromTheEndFollowsItsCoordinates()
		{
			// Straight polyline (0,0,0)-(7,0,0); the point sits 5 from the end.
			var polyline = new PolyLine3D(new ISegment3D[] { new LineSegment3D(new Point3D(0, 0, 0), new Point3D(7, 0, 0)) });
			var fromEnd = new PointOnLine(polyline, 5, false, false);

			// Moved to x = 3, it is 4 from the end.
			fromEnd.X = 3;
			Assert.Equal(4, fromEnd.Position, 9);
			Assert.Equal(3.0 / 7, fromEnd.RelativePositionFromStart, 9);
		}

		[Fact]
		public void PointInsideClosedMesh()
		{
			var cube = new Mesh();
			for (int i = 0; i < 8; i++)
			{
				cube.Vertices.Add(new Point3D(i & 1, (i >> 1) & 1, (i >> 2) & 1));
			}

			int[][] faces = { new[] { 0, 1, 3, 2 }, new[] { 4, 6, 7, 5 }, new[] { 0, 4, 5, 1 }, new[] { 2, 3, 7, 6 }, new[] { 0, 2, 6, 4 }, new[] { 1, 5, 7, 3 } };
			foreach (var f in faces)
			{
				cube.Triangles.Add(new Triangle { Vertex1 = f[0], Vertex2 = f[1], Vertex3 = f[2] });
				cube.Triangles.Add(new Triangle { Vertex1 = f[0], Vertex2 = f[2], Vertex3 = f[3] });
			}

			var meshes = new List<ISurfaceMesh> { cube };
			Assert.True(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(0.5, 0.5, 0.5)));
			Assert.True(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(0.2, 0.9, 0.1)));
			Assert.False(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(1.5, 0.5, 0.5)));
			Assert.False(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(0.5, 0.5, -0.01)));
			// On a face counts as inside.
			Assert.True(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(1, 0.3, 0.6)));

			IList<IPoint3D> crossings;
			Assert.True(PointInsideMeshOosteromStrackee.IsInside(meshes, new Point3D(0.5, 0.5, 0.5), new Vector3D(0, 0, 2), out crossings));
			Assert.Single(crossings);
			Assert.Equal(1, crossings[0].Z, 9);
		}

		private sealed class Mesh : ISurfaceMesh
		{
			public IList<IPoint3D> Vertices { get; } = new List<IPoint3D>();

			public IList<IIndexTriangle> Triangles { get; } = new List<IIndexTriangle>();

			public IList<IIndexTriangle> BaseTriangles { get; } = new List<IIndexTriangle>();
		}

		private sealed class Triangle : IIndexTriangle
		{
			public int ParentId { get; set; }

			public HashSet<int> BoundaryIDs { get; set; } = new HashSet<int>();

			public int Vertex1 { get; set; }

			public int Vertex2 { get; set; }

			public int Vertex3 { get; set; }
		}
	}
}
