using System.Linq;
using ClipperLib;
using GALVENO.Geometry2D;
using Xunit;

namespace Tests.GALVENO144
{
	public class ClipperControllerTests
	{
		[Fact]
		public void IntersectionAndDifferenceOfRegions()
		{
			var clipper = new ClipperController(5, 1e8, false);
			clipper.Add(Square(0, 0, 4), PolyType.ptSubject);
			clipper.Add(Square(2, 2, 4), PolyType.ptClip);
			var overlap = clipper.Intersection().Single();
			Assert.Equal(4, new Region2DCharacteristics().Calculate(overlap).A, 9);

			// A square taken out of the middle leaves a region with one opening.
			clipper.Clear();
			clipper.Add(Square(0, 0, 4), PolyType.ptSubject);
			clipper.Add(Square(1, 1, 2), PolyType.ptClip);
			var frame = clipper.Difference().Single();
			Assert.Single(frame.Openings);
			Assert.Equal(12, new Region2DCharacteristics().Calculate(frame).A, 9);
		}

		private static IRegion2D Square(double x, double y, double size)
		{
			return new Rectangle2D(size, size) { OffsetY = x + size / 2, OffsetZ = y + size / 2 };
		}
	}
}
