using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using SyneLin.GeometricItems;
using Xunit;

namespace Tests.GALVENO144
{
	public class GeometricItemsTests
	{
		[Fact]
		public void RegionWithArcsGoesToSerializablePolylinesAndBack()
		{
			// A tube: outer and inner circles, each of two half arcs; the arcs are written as
			// radius, large-arc and sweep flags and end point, and read back through their middle
			// point.
			var tube = new CssSteelCircularHollow(0.1, 0.01);
			Region stored = tube.Convert();
			Assert.Equal(3, stored.Outline.Segments.Count);
			Assert.Single(stored.Openings);

			IRegion2D back = stored.Convert();
			var calculator = new Region2DCharacteristics();
			Assert.Equal(calculator.Calculate(new Region2D(tube.Outline, tube.Openings)).A, calculator.Calculate(back).A, 12);
			Assert.Equal(calculator.Calculate(new Region2D(tube.Outline, tube.Openings)).Ix, calculator.Calculate(back).Ix, 14);
		}
	}
}
