using System;
using System.Collections.Generic;
using System.Windows;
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

		[Fact]
		public void RegionWithArcsWrittenAboutAnOriginKeepsItsArcs()
		{
			// A quarter disc of radius 1 (line, arc, line) written about the origin (0.3, -0.2):
			// every point moves by the origin and the arc keeps its radius, so the area is the same
			// and the centroid moves by the origin.
			var outline = new PolyLine2D(3) { StartPoint = new Point(0, 0) };
			outline.Segments.Add(new LineSegment2D(new Point(1, 0)));
			outline.Segments.Add(new CircularArcSegment2D(new Point(0, 1), new Point(Math.Sqrt(0.5), Math.Sqrt(0.5))));
			outline.Segments.Add(new LineSegment2D(new Point(0, 0)));
			var sector = new Region2D(outline);

			IRegion2D back = sector.Convert(new Point(0.3, -0.2)).Convert();
			var calculator = new Region2DCharacteristics();
			var expected = calculator.Calculate(sector);
			var moved = calculator.Calculate(back);
			Assert.Equal(expected.A, moved.A, 9);
			Assert.Equal(expected.Cgx - 0.3, moved.Cgx, 9);
			Assert.Equal(expected.Cgy + 0.2, moved.Cgy, 9);
		}

		[Fact]
		public void ThinBoxKeepsItsFourSides()
		{
			// A strip 10 x 0.05 drawn as its start point and four lines back to it: its short sides
			// are under (10 + 0.05) / 200, but a box of five entries is left as drawn.
			var strip = new Polyline
			{
				Segments = new List<Segment> { Segment.StartPoint(0, 0), Segment.LineSegment(10, 0), Segment.LineSegment(10, 0.05), Segment.LineSegment(0, 0.05), Segment.LineSegment(0, 0) }
			};
			Assert.Equal(0, strip.RemoveSmallSegments(100));
			Assert.Equal(5, strip.Segments.Count);
		}
	}
}
