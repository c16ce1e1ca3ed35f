using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using Xunit;

namespace Tests.GALVENOStructModelStructure
{
	public class SupportCoordSystemTests
	{
		[Fact]
		public void ALineSupportGivenByAPointTurnsItsLocalZTowardsThePoint()
		{
			var support = new LineSupportSegment(new LineSegment3D(new Point3D(0, 0, 0), new Point3D(10, 0, 0)));
			support.LocalCoordinateSystem = new CoordSystemByPoint(new Point3D(5, -3, 0));

			IMatrix44 lcs = support.GetCoordinateSystemMatrix(2.5, false);

			Assert.Equal(new[] { 2.5, 0, 0 }, new[] { lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z });
			Assert.Equal(new[] { 1.0, 0, 0 }, new[] { lcs.AxisX.DirectionX, lcs.AxisX.DirectionY, lcs.AxisX.DirectionZ });
			Assert.Equal(new[] { 0, -1.0, 0 }, new[] { lcs.AxisZ.DirectionX, lcs.AxisZ.DirectionY, lcs.AxisZ.DirectionZ });
			Assert.Equal(new[] { 0, 0, 1.0 }, new[] { lcs.AxisY.DirectionX, lcs.AxisY.DirectionY, lcs.AxisY.DirectionZ });
		}

		[Fact]
		public void APointSupportPutsItsGivenAxesAtTheEccentricPoint()
		{
			var support = new PointSupportNode(new Point3D(1, 2, 3)) { EccentricityZ = 0.5 };
			support.LocalCoordinateSystem = new CoordSystemByVector(new Vector3D(0, 1, 0), new Vector3D(-1, 0, 0), new Vector3D(0, 0, 1));

			IMatrix44 lcs = support.GetCoordinateSystemMatrix();

			Assert.Equal(new[] { 1.0, 2, 3.5 }, new[] { lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z });
			Assert.Equal(new[] { -1.0, 0, 0 }, new[] { lcs.AxisY.DirectionX, lcs.AxisY.DirectionY, lcs.AxisY.DirectionZ });
		}
	}
}
