using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesCross
{
	public class CrossSectionInterpolationTests
	{
		private static IPolyLine2D Rectangle(double x0, double y0, double x1, double y1)
		{
			return new PolyLine2D(new Polygon2D { new Point(x0, y0), new Point(x1, y0), new Point(x1, y1), new Point(x0, y1) });
		}

		/// <summary>A hollow rectangle (outline 0..b by 0..h, opening inset by t), with its id.</summary>
		private static CrossSectionGeneral Box(int id, double b, double h, double t)
		{
			var css = new CrossSectionGeneral { Id = id, CrossSectionType = CrossSectionType.General };
			css.Items.Add(new CssComponent(new Region2D(Rectangle(0, 0, b, h), new[] { Rectangle(t, t, b - t, h - t) }), null) { Id = 1, Phase = 2 });
			return css;
		}

		/// <summary>
		/// The same section at both ends (the same object, or another with the same id) comes back
		/// as it is; two sections give a copy of the first with each vertex of its outline and
		/// opening moved toward the second's, the first left as it was.
		/// </summary>
		[Fact]
		public void SameSectionComesBackAndTwoSectionsGiveTheSectionBetween()
		{
			CrossSectionGeneral begin = Box(1, 0.2, 0.4, 0.02), end = Box(2, 0.3, 0.8, 0.04);
			Assert.Same(begin, CrossSectionInterpolation.InterpolateCrossSection(begin, begin, true, 0.5));
			Assert.Same(begin, CrossSectionInterpolation.InterpolateCrossSection(begin, Box(1, 0.3, 0.8, 0.04), false, 0.5));

			ICrossSection between = CrossSectionInterpolation.InterpolateCrossSection(begin, end, false, 0.25);
			Assert.NotSame(begin, between);
			ICssComponent component = between.Components.Items.Single();
			AssertRect(0, 0, 0.225, 0.5, component.Geometry.Outline.Bounds);
			Assert.Equal((1, 2), (component.Id, component.Phase));
			AssertRect(0.025, 0.025, 0.175, 0.45, component.Geometry.Openings.Single().Bounds);
			AssertRect(0, 0, 0.2, 0.4, begin.Items.Single().Geometry.Outline.Bounds);
		}

		private static void AssertRect(double x, double y, double width, double height, Rect rect)
		{
			Assert.Equal(new[] { x, y, width, height }, new[] { rect.X, rect.Y, rect.Width, rect.Height }.Select(v => System.Math.Round(v, 9)));
		}
	}
}
