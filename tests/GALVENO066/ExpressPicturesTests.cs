using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Xml.Linq;
using GALVENO.SceneDrw2D;
using SyneLin.Scene2DToSvg;
using Xunit;

namespace Tests.GALVENO066
{
	public class ExpressPicturesTests
	{
		[Fact]
		public void PaletteLegendMarksRoundedStepsBetweenItsEnds()
		{
			// ten colours over 0..100: a raw step of 100 / (10 / 2.1) = 21 is rounded to 20
			var colors = Enumerable.Range(0, 10).Select(i => Color.FromArgb(255, (byte)(25 * i), 0, 0)).ToList();
			Scene2D legend = ExpressPictures.PaletteInfo("Stress", colors, 0, 100);

			var svg = new SvgElement(new Matrix(1, 0, 0, 1, 0, 0), 0, 0);
			legend.Draw(svg.MainElement);
			svg.Add(svg.MainElement);
			XNamespace ns = SvgElement.SvgNamespace;
			var read = XElement.Parse(svg.ToString());

			Assert.Equal(new[] { "20", "40", "60", "80", "0.0", "100.0", "Stress" }, read.Descendants(ns + "text").Select(t => t.Value));
			// one cell per colour, each one unit high: the tick of 40 stands at the top of the fourth
			var lines = read.Descendants(ns + "line").Select(l => (string)l.Attribute("y1") + " " + (string)l.Attribute("y2")).ToList();
			Assert.Equal(new[] { "2.0000 2.0000", "4.0000 4.0000", "6.0000 6.0000", "8.0000 8.0000", "0.0000 0.0000", "10.0000 10.0000" }, lines);
			Assert.Equal(11, read.Descendants(ns + "path").Count());
		}

		private class PlainConverter : System.Windows.Data.IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ((double)value).ToString(CultureInfo.InvariantCulture);
			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
		}

		[Fact]
		public void ProportionalPaletteWithOpenEndsHasFiniteCells()
		{
			// open ends are closed at 1.3 times the last finite bounds: -13 .. 13, a mean range of 6.5
			var colors = new List<Tuple<Color, double, double>>
			{
				Tuple.Create(Color.FromArgb(255, 0, 0, 255), double.NegativeInfinity, -10.0),
				Tuple.Create(Color.FromArgb(255, 0, 255, 0), -10.0, 0.0),
				Tuple.Create(Color.FromArgb(255, 255, 255, 0), 0.0, 10.0),
				Tuple.Create(Color.FromArgb(255, 255, 0, 0), 10.0, double.PositiveInfinity),
			};
			Scene2D legend = ExpressPictures.PaletteInfo("Stress", colors, new PlainConverter(), proportional: true);

			double[] cells = legend.SceneItems.OfType<Scene2D.Region>().Take(4).Select(r => r.Boundary.Height).ToArray();
			Assert.Equal(new[] { 3 / 6.5, 10 / 6.5, 10 / 6.5, 3 / 6.5 }, cells, new DoubleTolerance());
		}

		private class DoubleTolerance : IEqualityComparer<double>
		{
			public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-9;
			public int GetHashCode(double d) => 0;
		}
	}
}
