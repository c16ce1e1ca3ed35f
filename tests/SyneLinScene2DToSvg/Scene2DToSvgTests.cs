using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using SyneLin.Scene2DToSvg;
using Xunit;

namespace Tests.SyneLinScene2DToSvg
{
	public class Scene2DToSvgTests
	{
		private static readonly XNamespace Svg = SvgElement.SvgNamespace;

		[Fact]
		public void SceneWithLinesArcDimensionAndTextExportsToSvg()
		{
			var scene = new Scene2D();
			scene.AddLine(new Point(0, 0), new Point(4, 0));
			scene.AddLine(new Point(4, 0), new Point(4, 3));
			// a quarter of the circle round (2, 0) of radius 2, counter-clockwise from (4, 0) to (2, 2)
			var path = new Path2D();
			var arc = new Path2D.Polyline { Begin = new Point(4, 0) };
			arc.Segments.Add(new Path2D.ArcSegment(new Point(2 + System.Math.Sqrt(2), System.Math.Sqrt(2)), new Point(2, 2)));
			path.Polylines.Add(arc);
			scene.AddRegion(path, new Scene2D.Pen());
			// three quarters of it, clockwise from (4, 0) through (2, -2) to (2, 2)
			var large = new Path2D();
			var back = new Path2D.Polyline { Begin = new Point(4, 0) };
			back.Segments.Add(new Path2D.ArcSegment(new Point(2, -2), new Point(2, 2)));
			large.Polylines.Add(back);
			scene.AddRegion(large, new Scene2D.Pen());
			scene.AddDimHorizontal(new Point(0, 0), new Point(4, 0), -1.0, 0.25, Scene2D.DimAlign.Center);
			scene.AddText("A", 0.2, new Point(2, 2), 0, Scene2D.TextAlign.Center);

			var svg = new SvgElement(new Matrix(4, 0, 0, 4, 0, 0), 400, 300);
			scene.Draw(svg.MainElement);
			svg.Add(svg.MainElement);
			var read = XElement.Parse(svg.ToString());

			Assert.Equal("400", (string)read.Attribute("width"));
			Assert.Contains("stroke-width:0.250000", read.Element(Svg + "defs").Value);
			var lines = read.Descendants(Svg + "line").Select(l => string.Join(" ", new[] { "x1", "y1", "x2", "y2" }.Select(a => (string)l.Attribute(a)))).ToList();
			Assert.Contains("0.0000 0.0000 4.0000 0.0000", lines);
			Assert.Contains("4.0000 0.0000 4.0000 3.0000", lines);
			// the dimension line one unit below the measured points, the value centred on it
			Assert.Contains("0.0000 -1.0000 4.0000 -1.0000", lines);
			// its end ticks: short strokes at 45 degrees
			Assert.Contains("-0.0018 -1.0018 0.0018 -0.9982", lines);
			var texts = read.Descendants(Svg + "text").ToList();
			var value = texts.Single(t => t.Value == "4.00");
			Assert.StartsWith("translate(2.0000, -1.0000)", (string)value.Attribute("transform"));
			var label = texts.Single(t => t.Value == "A");
			Assert.Equal("middle", (string)label.Attribute("text-anchor"));
			Assert.Equal("translate(2.0000, 2.0000) rotate(0.0000 0 0) scale(0.2000, -0.2000)", (string)label.Attribute("transform"));
			// radius 2: the small counter-clockwise arc (large-arc 0, sweep 1), the large clockwise one (1, 0)
			var arcs = read.Descendants(Svg + "path").Select(p => (string)p.Attribute("d")).ToList();
			Assert.Equal(new[] { "M4.0000 0.0000 A 2.0000,2.0000 0 0 1 2.0000,2.0000", "M4.0000 0.0000 A 2.0000,2.0000 0 1 0 2.0000,2.0000" }, arcs);
		}

		[Fact]
		public void RightAndLeftAlignedTextsAfterATextExportToSvg()
		{
			var scene = new Scene2D();
			scene.AddText("A", 0.2, new Point(2, 2), 0, Scene2D.TextAlign.Center);
			scene.AddText("B", 0.2, new Point(5, 1), 0, Scene2D.TextAlign.Right);
			scene.AddText("C", 0.2, new Point(1, 1), 0, Scene2D.TextAlign.Left);

			var svg = new SvgElement(new Matrix(4, 0, 0, 4, 0, 0), 400, 300);
			scene.Draw(svg.MainElement);
			svg.Add(svg.MainElement);
			var read = XElement.Parse(svg.ToString());

			// no line is drawn, so both texts stay at their own positions
			var texts = read.Descendants(Svg + "text").ToList();
			var right = texts.Single(t => t.Value == "B");
			Assert.Equal("end", (string)right.Attribute("text-anchor"));
			Assert.StartsWith("translate(5.0000, 1.0000)", (string)right.Attribute("transform"));
			var left = texts.Single(t => t.Value == "C");
			Assert.StartsWith("translate(1.0000, 1.0000)", (string)left.Attribute("transform"));
		}
	}
}
