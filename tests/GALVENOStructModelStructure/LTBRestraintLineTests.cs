using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using Xunit;

namespace Tests.GALVENOStructModelStructure
{
	public class LTBRestraintLineTests
	{
		[Fact]
		public void ACopiedLineRestraintKeepsItsSpacingAndPositions()
		{
			var polyline = new PolyLine3D();
			polyline.Add(new LineSegment3D(new Point3D(0, 0, 0), new Point3D(6, 0, 0)));
			var source = new LTBRestraintLine { Geometry = polyline, Spacing = 0.5 };
			source.BeginPoint.Position = 0.25;

			var copy = new LTBRestraintLine(source);

			Assert.Equal(0.5, copy.Spacing);
			Assert.Equal(0.25, copy.BeginPoint.Position);
		}
	}
}
