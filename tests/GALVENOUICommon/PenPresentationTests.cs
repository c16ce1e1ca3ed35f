using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using GALVENO.SceneDrw2D;
using GALVENO.UI.Common;
using SyneLin.Scene2DToSvg;
using Xunit;

namespace Tests.GALVENOUICommon
{
	public class PenPresentationTests
	{
		/// <summary>
		/// The beam presentation's pen (black, scale 1, thickness 1 by device, dash-dot) becomes the
		/// 2D scene's pen: its thickness turned device-based (negative), its dash-dot pattern scaled
		/// by scale / thickness / 100, exported by 158 as the line's dash array; a solid pen has no
		/// pattern.
		/// </summary>
		[Fact]
		public void ADashDotPenBecomesTheScenesPatternedPen()
		{
			var pen = new PenPresentation { Color = Colors.Black, Type = Scene2D.LineType.DashDot };

			var scenePen = (Scene2D.Pen)pen;
			Assert.Equal(-0.0002, scenePen.Thickness, 12);
			Assert.Equal(new[] { 0.15, 0.05, 0.015, 0.05 }, scenePen.Pattern.Select(v => System.Math.Round(v, 12)));

			var scene = new Scene2D();
			scene.AddLine(new Point(0, 0), new Point(2, 0), scenePen);
			var svg = new SvgElement(new Matrix(1, 0, 0, 1, 0, 0), 400, 300);
			scene.Draw(svg.MainElement);
			svg.Add(svg.MainElement);
			string style = (string)XElement.Parse(svg.ToString()).Descendants((XNamespace)SvgElement.SvgNamespace + "line").Single().Attribute("style");
			Assert.Contains("stroke-dasharray:0.15,0.05,0.015,0.05;", style);

			Assert.Null(((Scene2D.Pen)new PenPresentation()).Pattern);
		}
	}
}
