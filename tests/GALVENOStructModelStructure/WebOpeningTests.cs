using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using Xunit;

namespace Tests.GALVENOStructModelStructure
{
	public class WebOpeningTests
	{
		[Fact]
		public void ACopyOfACircularOpeningIsCircularAndKeepsItsStiffeners()
		{
			var line = new PolyLine3D(new ISegment3D[] { new LineSegment3D(new Point3D(0, 0, 0), new Point3D(6, 0, 0)) });
			var opening = new WebOpening(new PointOnLine(line, 0.5))
			{
				Shape = WebOpeningShape.Circle,
				Radius = 0.15,
				StiffenerThickness = 0.01,
				StiffenerWidth = 0.08,
				StiffenerDistance = 0.02,
			};

			var copy = new WebOpening(opening);

			Assert.Equal(WebOpeningShape.Circle, copy.Shape);
			Assert.True(copy.IsCircle);
			Assert.Equal(0.15, copy.Radius);
			Assert.Equal(new[] { 0.01, 0.08, 0.02 }, new[] { copy.StiffenerThickness, copy.StiffenerWidth, copy.StiffenerDistance });
		}
	}
}
