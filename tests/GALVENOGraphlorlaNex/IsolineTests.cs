using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Mesh;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using Xunit;

namespace Tests.GALVENOGraphlorlaNex
{
	public class IsolineTests
	{
		private static LineSegment3D Line(double x1, double x2) => new LineSegment3D(new Point3D(x1, 0, 0), new Point3D(x2, 0, 0));

		/// <summary>
		/// An isoline's pieces, met element by element in any order and direction, are chained head
		/// to tail (drawn as the first start point, then every end point): a piece running the other
		/// way is turned, one touching no chain starts a new one, one joining two chains merges
		/// them; a piece of no length is dropped.
		/// </summary>
		[Fact]
		public void PiecesAreChainedHeadToTail()
		{
			var isoline = new Isoline(2.0);
			isoline.AddLine(Line(1, 2));
			isoline.AddLine(Line(3, 2));
			isoline.AddLine(Line(5, 4));
			Assert.Equal(2, isoline.BasePolylines.Count);

			isoline.AddLine(Line(6, 6));
			isoline.AddLine(Line(3, 4));
			isoline.AddLine(Line(0, 1));

			var chain = isoline.BasePolylines.Single();
			var xs = new[] { chain[0].StartPoint.X }.Concat(chain.Segments.Select(s => s.EndPoint.X));
			Assert.Equal(new double[] { 0, 1, 2, 3, 4, 5 }, xs);
			Assert.Equal(2.0, isoline.Value);
		}

		/// <summary>
		/// Clear empties every collection of the mesh, the 2D element centres too, so the next
		/// mesh starts from nothing.
		/// </summary>
		[Fact]
		public void ClearEmptiesTheElementCentres()
		{
			var mesh = new GraphicFemMesh();
			mesh.Element2DCenters.Add(1, new Point3D(1, 2, 0));
			mesh.Clear();
			Assert.Empty(mesh.Element2DCenters);
		}

		/// <summary>
		/// A polygon's values list only the values set: the centre node, not set, is left out.
		/// </summary>
		[Fact]
		public void PolyValuesWithoutCentreListOnlyTheirPoints()
		{
			var values = new ElementPolyValues(2);
			values[0] = new PointValue(1, 1.5);
			values[1] = new PointValue(2, 2.5);
			Assert.Equal(new[] { 1.5, 2.5 }, values.AllValues.Select(v => v.Value));
		}
	}
}
